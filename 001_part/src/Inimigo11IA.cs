/*
 * Drives one enemy ship through a spinning start-up phase, then steering, shooting and dying, and
 * reacts to being struck by tagged projectiles. Update builds frame time up in delayExec and, at
 * each step of 0.01 s or more, calls Tempo to advance the timers and run the start-up phase. It
 * then calls BarraDeVida to size and place the health bar, and once active it moves, aims through
 * RaioVisao and checks for death. RaioVisao casts a ray along the barrel and either takes what it
 * hits as the target, fires through Atirar, or leaves turning to Desviar; PlanetaAlvo stores the
 * distance that Update reads on the next step. OnTriggerEnter2D lowers vida by projectile tag, may
 * teleport the ship, and sets the silenced and confused states that Tempo later clears.
 */
#pragma warning disable 219, 414
using System;


	[System.SerializableAttribute()]
	public class Inimigo11IA : UnityEngine.MonoBehaviour
	{
		public UnityEngine.GameObject barraVidaObj;
		public UnityEngine.GameObject barraObj;
		public UnityEngine.GameObject barraVida;
		public float vidaMax;
		public float vidaAtu;
		public UnityEngine.GameObject barra;
		public UnityEngine.GameObject tiro;
		public UnityEngine.GameObject ouro;
		/// <summary>
		/// Seconds since the last shot; Atirar needs at least 0.5 to fire and resets it, and
		/// Desviar also reads it to decide whether turn speed keeps growing.
		/// </summary>
		public float delay;
		public float delayEspecial;
		/// <summary>
		/// Seconds since the last shot or since certain hits; it picks the turning mode in Desviar
		/// and the fast-turn windows in Update.
		/// </summary>
		public float delayGiro;
		public UnityEngine.GameObject canoObj;
		public UnityEngine.Transform cano;
		public UnityEngine.Rigidbody2D rgb;
		/// <summary>
		/// Latest raycast result, written by Tempo and RaioVisao and read by Update on the
		/// following step to decide whether to shoot at a planet.
		/// </summary>
		public UnityEngine.RaycastHit2D hit;
		public UnityEngine.GameObject alvo;
		public float velocidade;
		public float veloRot;
		public int vida;
		public UnityEngine.GameObject part;
		public UnityEngine.GameObject telep;
		public bool ativo;
		/// <summary>
		/// Start-up timer: while inactive, the ship turns active on its own after 2 s if the ray
		/// hits nothing.
		/// </summary>
		public float tempoAtivar;
		public bool alvoPlaneta;
		public UnityEngine.Vector2 posiInim;
		public UnityEngine.Vector2 posiPlanet;
		public float distPlaneta;
		public bool haNaves;
		public UnityEngine.GameObject naveObj;
		public InterfaceScript interfaceScript;
		public bool silenciado;
		public float tempoSilenciado;
		public bool confuso;
		public UnityEngine.GameObject confusoObjBase;
		public UnityEngine.GameObject confusoObj;
		public float tempoConfuso;
		/// <summary>
		/// Time built up since the last logic step; every timer and every movement in this class is
		/// scaled by it instead of by Time.deltaTime.
		/// </summary>
		public float delayExec;
		public UnityEngine.GameObject ilusao;
		/// <summary>
		/// Seconds of delayEspecial needed before a hit can trigger a teleport: 3 to 6 at start,
		/// then 1 or 2 after each teleport.
		/// </summary>
		public int variavel;
		public int chance;
		public UnityEngine.Transform posiTelep1;
		public UnityEngine.Transform posiTelep2;
		/// <summary>
		/// Shot pool; its length is set on the component, and Start fills each slot with a new
		/// instance of tiro.
		/// </summary>
		public UnityEngine.GameObject[] listaTiros;
		public int qntidTiros;
		/// <summary>
		/// Pooled shot found free on the last Atirar call, used as the shot the next time firing is
		/// allowed.
		/// </summary>
		public UnityEngine.GameObject ultimoInativo;
		
		public Inimigo11IA() {
		}
		
		public virtual void  Start()
		{
			velocidade = 0.2f;
			veloRot = 25;
			vida = 40;
			// The bar background and its fill are separate instances; parenting the fill to the
			// background moves both together and lets Destroy(barraVida) remove both at death.
			barraVida = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.barraVidaObj, this.transform.position, UnityEngine.Quaternion.identity)));
			barra = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.barraObj, this.transform.position, UnityEngine.Quaternion.identity)));
			barra.transform.SetParent(this.barraVida.transform);
			// Random.Range with ints excludes the upper bound, so the first teleport threshold is
			// 3, 4, 5 or 6 seconds.
			variavel = UnityEngine.Random.Range(3, 7);
			// Reads the money counter from the InterfaceScript on the object named
			// CameraPrincipal; kills add to it.
			interfaceScript = ((InterfaceScript)(UnityEngine.GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript))));
			// A single confusion effect is created up front and later moved and shown by a Tiro6
			// hit.
			confusoObj = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(confusoObjBase);
			for (int i = 0; i < this.listaTiros.Length; i++)
			{
				this.listaTiros[i] = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(tiro);
			}
		}
		
		public virtual void  Update()
		{
			// Logic runs only once at least 0.01 s has built up. On a frame where it doesn't, the
			// enemy neither moves nor counts down its timers. Each step taken is scaled by all
			// the time built up since the last one.
			delayExec += 1 * UnityEngine.Time.deltaTime;
			if (delayExec >= 0.01f)
			{
				Tempo();
				BarraDeVida();
				if (ativo)
				{
					if (!this.alvoPlaneta)
					{
						// Moves along local x, the same axis the barrel ray uses, so the ship
						// always travels toward where it faces; the speed is reset to 0.5 after
						// the move.
						transform.Translate(velocidade * delayExec, 0, 0);
						velocidade = 0.5f;
					}
					else
					{
						// Far from the planet (over 2 units) it closes in at 0.2 per second;
						// within 2 units it stops and shoots only if the last ray still hits the
						// planet.
						if (distPlaneta > 2)
						{
							velocidade = 0.2f;
							transform.Translate(velocidade * delayExec, 0, 0);
						}
						else
						{
							if (hit.collider != null && hit.collider.gameObject.tag == "Planeta")
							{
								Atirar();
							}
						}
					}
					// cano is refreshed from canoObj here, but Tempo already reads cano during the
					// start-up phase, so it must be assigned before the first step.
					cano = canoObj.transform;
					RaioVisao();
					// Death is checked only while active: it drops gold and a particle effect,
					// adds 20 money, and removes both the health bar and the ship.
					if (vida <= 0)
					{
						UnityEngine.Object.Instantiate(ouro, transform.position, UnityEngine.Quaternion.identity);
						UnityEngine.Object.Destroy(barraVida);
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 20;
						UnityEngine.Object.Instantiate(part, transform.position, UnityEngine.Quaternion.identity);
						UnityEngine.Object.Destroy(this.gameObject);
					}
					// Unity's bool conversion is false for a missing or destroyed object, so
					// losing the ship target zeroes delayGiro and searches again by the Aeronave
					// tag.
					if (!((bool) this.naveObj))
					{
						delayGiro = 0;
						naveObj = UnityEngine.GameObject.FindWithTag("Aeronave");
					}
					else
					{
						// With a ship known, turn speed is forced to 500 while delayGiro is within
						// 2 to 5, 7 to 10, 12 to 17 or 19 to 22 s. RaioVisao has already run this
						// step, so the new speed takes effect on the next one.
						if (((delayGiro >= 2f && delayGiro <= 5f) || (delayGiro >= 7 && delayGiro <= 10)))
						{
							veloRot = 500;
						}
						if (((delayGiro >= 12f && delayGiro <= 17f) || (delayGiro >= 19 && delayGiro <= 22)))
						{
							veloRot = 500;
						}
					}
				}
				delayExec = 0;
			}
		}
		
		public virtual  void Atirar()
		{
			// Firing needs 0.5 s since the last shot and no silence; the shot used is the free
			// instance found by the previous call, so the first call fires nothing and only fills
			// ultimoInativo.
			if (delay >= 0.5f && !this.silenciado)
			{
				if (this.ultimoInativo != null)
				{
					if (!this.ultimoInativo.activeSelf)
					{
						// The pooled shot is placed at the barrel with its rotation, then
						// activated.
						this.ultimoInativo.transform.position = this.cano.transform.position;
						this.ultimoInativo.transform.rotation = this.cano.transform.rotation;
						this.ultimoInativo.SetActive(true);
					}
				}
				delay = 0;
				delayGiro = 0;
			}
			// Scans the pool for inactive shots; the last inactive one in array order becomes the
			// candidate for the next shot.
			for (int i = 0; i < this.listaTiros.Length; i++)
			{
				if (!this.listaTiros[i].activeSelf)
				{
					this.ultimoInativo = this.listaTiros[i];
					if (i == this.listaTiros.Length)
					{
						i = 0;
					}
				}
			}
		}
		
		/// <summary>
		/// Advances every timer by the built-up time and expires the status effects.
		/// </summary>
		public virtual  void Tempo()
		{
			delay += 1 * delayExec;
			delayEspecial += 1 * delayExec;
			delayGiro += 1 * delayExec;
			tempoAtivar += 1 * delayExec;
			if (this.silenciado)
			{
				// Silence and confusion each end after 3 s of built-up time and reset their own
				// counters.
				tempoSilenciado += 1 * delayExec;
				if (tempoSilenciado >= 3)
				{
					this.silenciado = false;
					tempoSilenciado = 0;
				}
			}
			if (this.confuso)
			{
				tempoConfuso += 1 * delayExec;
				if (tempoConfuso >= 3)
				{
					this.confuso = false;
					tempoConfuso = 0;
				}
			}
			// Start-up phase: the ship spins at 500 degrees per second and becomes active once its
			// barrel ray hits a ship or a planet. If the ray hits nothing it activates after 2 s;
			// if it hits anything else it keeps spinning.
			if (!this.ativo)
			{
				transform.Rotate(0, 0, 500 * delayExec);
				this.hit = UnityEngine.Physics2D.Raycast(cano.position, cano.right, 100);
				if (this.hit.collider != null)
				{
					if (this.hit.collider.gameObject.tag == "Aeronave")
					{
						ativo = true;
					}
					else
					{
						if (this.hit.collider.gameObject.tag == "Planeta")
						{
							ativo = true;
						}
					}
				}
				else
				{
					if (tempoAtivar >= 2)
					{
						ativo = true;
					}
				}
			}
		}
		
		public virtual  void OnTriggerEnter2D(UnityEngine.Collider2D coll)
		{
			// Each projectile tag sets its own damage: Tiro1 and Tiro2 take 1, Tiro4 takes 2,
			// Tiro7, Tiro10 and TiroEmArea take 3, TiroEmArea2, Tiro8 and Tiro9 take 5,
			// DanoExplosaoNave10 takes 50 and TiroElite1 takes 100. Only Tiro1, Tiro2 and
			// TiroEmArea also reset delayGiro.
			if (coll.gameObject.tag == "Tiro1")
			{
				vida -= 1;
				delayGiro = 0;
				// Teleport dodge, repeated under the damaging tags except TiroElite1: it needs
				// delayEspecial to reach variavel and a target other than a planet. It leaves a
				// teleport effect and an illusion at the old spot, and Random.Range(0, 2) gives 0
				// or 1 to choose posiTelep2 or posiTelep1. It then shows the effect again at the
				// new spot and sets the next threshold to 1 or 2 s.
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "Tiro2")
			{
				vida -= 1;
				delayGiro = 0;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "Tiro4")
			{
				vida -= 2;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "Tiro7")
			{
				vida -= 3;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "Tiro10")
			{
				vida -= 3;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "TiroEmArea")
			{
				vida -= 3;
				delayGiro = 0;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "TiroEmArea2")
			{
				vida -= 5;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "DanoExplosaoNave10")
			{
				vida -= 50;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "Tiro3")
			{
				// Silence stops Atirar from firing until Tempo clears it 3 s later.
				silenciado = true;
			}
			if (coll.gameObject.tag == "Tiro6")
			{
				// Confusion starts only when neither the effect object is showing nor the ship is
				// already confused. Clearing alvo makes RaioVisao pick targets tagged Inimigo
				// instead of ships.
				if (!this.confusoObj.activeSelf && !this.confuso)
				{
					confusoObj.transform.position = this.transform.position;
					confusoObj.transform.rotation = UnityEngine.Quaternion.identity;
					confusoObj.SetActive(true);
					confuso = true;
					alvo = null;
				}
			}
			if (coll.gameObject.tag == "Tiro8")
			{
				vida -= 5;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "Tiro9")
			{
				vida -= 5;
				if (delayEspecial >= variavel && alvo != null && alvo.tag != "Planeta")
				{
					UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
					UnityEngine.Object.Instantiate(ilusao, transform.position, transform.rotation);
					chance = UnityEngine.Random.Range(0, 2);
					if (chance == 1)
					{
						transform.position = posiTelep1.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
					else
					{
						transform.position = posiTelep2.position;
						UnityEngine.Object.Instantiate(telep, transform.position, transform.rotation);
						variavel = UnityEngine.Random.Range(1, 3);
						delayEspecial = 0;
					}
				}
			}
			if (coll.gameObject.tag == "TiroElite1")
			{
				vida -= 100;
			}
		}
		
		public virtual  void RaioVisao()
		{
			// The ray is 100 units long from the barrel along its local x axis. Its result is kept
			// in hit so Update can use it on the next step.
			this.hit = UnityEngine.Physics2D.Raycast(cano.position, cano.right, 100);
			if (this.hit.collider != null)
			{
				// Not confused, a ship hit becomes the target and is fired at; confused, an
				// Inimigo hit is treated the same way. A planet is targeted only while no ship is
				// known, and anything else hands turning to Desviar.
				if (!this.confuso)
				{
					if (this.hit.collider.gameObject.tag == "Aeronave")
					{
						alvo = this.hit.collider.gameObject;
						naveObj = this.hit.collider.gameObject;
						veloRot = 200;
						Atirar();
						alvoPlaneta = false;
					}
					else
					{
						if (this.hit.collider.gameObject.tag == "Planeta")
						{
							if (!((bool) this.naveObj))
							{
								alvo = this.hit.collider.gameObject;
								veloRot = 200;
								PlanetaAlvo();
							}
							else
							{
								Desviar();
							}
						}
						else
						{
							Desviar();
						}
					}
				}
				else
				{
					if (this.hit.collider.gameObject.tag == "Inimigo")
					{
						alvo = this.hit.collider.gameObject;
						naveObj = this.hit.collider.gameObject;
						veloRot = 200;
						Atirar();
						alvoPlaneta = false;
					}
					else
					{
						if (this.hit.collider.gameObject.tag == "Planeta")
						{
							if (!((bool) this.naveObj))
							{
								alvo = this.hit.collider.gameObject;
								veloRot = 200;
								PlanetaAlvo();
							}
							else
							{
								Desviar();
							}
						}
						else
						{
							Desviar();
						}
					}
				}
			}
			else
			{
				Desviar();
			}
		}
		
		public virtual  void Desviar()
		{
			// With a ship known and delayGiro under 5 s, the turn direction depends on which side
			// of the ship it is on. Otherwise it turns counter-clockwise, at half speed when a
			// ship is known. For example, veloRot 200 with delayExec 0.02 turns 4 degrees in one
			// step.
			if ((bool) this.naveObj)
			{
				if (this.naveObj.transform.position.y <= this.transform.position.y)
				{
					if (delayGiro < 5)
					{
						if (this.naveObj.transform.position.x <= this.transform.position.x)
						{
							transform.Rotate(0, 0, veloRot * delayExec);
						}
						else
						{
							transform.Rotate(0, 0, -veloRot * delayExec);
						}
					}
					else
					{
						transform.Rotate(0, 0, veloRot / 2 * delayExec);
					}
				}
				else
				{
					if (delayGiro < 5)
					{
						if (this.naveObj.transform.position.x <= this.transform.position.x)
						{
							transform.Rotate(0, 0, -veloRot * delayExec);
						}
						else
						{
							transform.Rotate(0, 0, veloRot * delayExec);
						}
					}
					else
					{
						transform.Rotate(0, 0, veloRot / 2 * delayExec);
					}
				}
			}
			else
			{
				transform.Rotate(0, 0, veloRot * delayExec);
			}
			// Speed grows by 0.1 per second toward 0.5.
			if (velocidade < 0.5f)
			{
				velocidade += 0.1f * delayExec;
			}
			// While a target exists and veloRot is under 1000, turn speed grows 250 per second for
			// the first 2 s after a shot; after that it drops back to 25.
			if ((bool) alvo)
			{
				if (veloRot < 1000)
				{
					if (delay < 2f)
					{
						veloRot += 250f * delayExec;
					}
					else
					{
						veloRot = 25;
					}
				}
			}
			// With no target, the first object tagged Planeta becomes the fallback target.
			if (!((bool) this.alvo))
			{
				alvo = UnityEngine.GameObject.FindWithTag("Planeta");
			}
		}
		
		public virtual  void PlanetaAlvo()
		{
			// Stores positions and the straight-line distance to the targeted planet; Update then
			// approaches only while that distance is over 2.
			alvoPlaneta = true;
			posiInim = ((UnityEngine.Vector2) this.transform.position);
			posiPlanet = ((UnityEngine.Vector2) alvo.transform.position);
			distPlaneta = UnityEngine.Vector2.Distance(posiInim, posiPlanet);
		}
		
		public virtual  void BarraDeVida()
		{
			// A vidaMax of 0 marks the health bar as not yet set up: the first call only records
			// the current vida, for example 40 from Start. From then on the fill is scaled to vida
			// / vidaMax, so 30 gives 0.75.
			if (vidaMax == 0)
			{
				vidaMax = vida;
			}
			else
			{
				vidaAtu = vida;
				this.barra.transform.localScale = new UnityEngine.Vector3(vidaAtu / vidaMax, 1, 1);
				// The bar follows the ship, placed 0.25 to the left and 0.5 above it.
				this.barraVida.transform.position = transform.position + (UnityEngine.Vector3) new UnityEngine.Vector2(-0.25f, 0.5f);
			}
		}
		
		public virtual  void Main()
		{
		}
	}
