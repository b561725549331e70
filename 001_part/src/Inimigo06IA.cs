/*
 * An enemy with the same throttled tick as Inimigo05IA but no guns. It chases a ship (or an
 * "Inimigo" while confused) and, within 0.75 units with the ray still on it, destroys the target
 * and the target's health bar, at most once every two seconds (delayEngolir). With no ship known,
 * it flies at a planet; within 1.5 units it destroys itself and spawns explosao and dano. Tempo
 * advances the timers and runs the pre-activation spin, RaioVisao refreshes the distances through
 * PlanetaAlvo, and Desviar turns. At vida zero or below it gives 30 money.
 */
using UnityEngine;

[System.Serializable]
public class Inimigo06IA : MonoBehaviour
{
	// BARRA DE VIDA
	
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	
	public GameObject barra;

	public HP vidaScript;
	/// <summary>
	/// HP component of the target being eaten; its barra is destroyed along with the target.
	/// </summary>
	public HP vidaScriptAlvo;
	
	// VARIAVEIS BASE
	
	public GameObject explosao;
	public GameObject ouro;
	public GameObject dano;

	public float delayGiro;
	
	public GameObject canoObj;
	
	public Transform cano;
	
	public Rigidbody2D rgb;
	
	public RaycastHit2D hit;

	
	
	// ALVOS E DESVIO

	public GameObject alvo;
	
	public float velocidade;
	public float veloRot;
	
	// VIDA

	public int vida;
	
	// PARTICULA
	
	public GameObject part;
	public GameObject part2;

	// ATIVAÇÃO E ALVO ESPECIAL
	
	public bool ativo;
	public float tempoAtivar;
	
	public bool alvoPlaneta;
	public Vector2 posiInim;
	public Vector2 posiPlanet;
	public float distPlaneta;
	
	public Vector2 posiNave;
	public float distNave;

	public Vector2 posiAlvo;
	public float distAlvo;

	// ALVOS MULTIPLOS
	
	public bool haNaves;
	public GameObject naveObj;

	//PONTUAÇÃO

	public InterfaceScript interfaceScript;

	// CONFUSO
	
	public bool confuso;
	public GameObject confusoObjBase;
	public GameObject confusoObj;

	public float tempoConfuso;
	
	// UPDATE SEMPRE ENQUANTO INATIVO

	public float delayExec;
	
	/// <summary>
	/// Seconds since the last eaten target. It gates both eating and the fall back to a planet in
	/// Desviar.
	/// </summary>
	public float delayEngolir;
	

	// Use this for initialization
	void Start () 
	{
		// BASE DA NAVE

		velocidade = 0.2f;
		veloRot = 25;
		// The first BarraDeVida call takes this 120 as the bar's maximum.
		vida = 120;
		
		
		

		// BARRA VIDA OBJ

		barraVida = (GameObject)Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		 
		barra = (GameObject)Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
	
		vidaScript.barra = barraVida;
		
		// INTERFACE
		
		interfaceScript = ((GameObject)GameObject.Find("CameraPrincipal")).GetComponent(typeof(InterfaceScript)) as InterfaceScript;
		
		confusoObj = Instantiate(confusoObjBase);

	}


	// Update is called once per frame
	void Update ()
	{
		// Same 0.01 s throttle as Inimigo05IA. delayExec is the time step for everything in the
		// tick.
		delayExec = delayExec + 1*Time.deltaTime;
		
		if(delayExec >= 0.01f)
		{
		
			
			Tempo ();
		
			// BARRA DE VIDA
		
			BarraDeVida ();
		
			// ATIVADO
		
			if(ativo == true)
			{	
				// SE NAO FOR ALVO PLANETA
			
				if(alvoPlaneta == false)		
				{
					transform.Translate(velocidade*delayExec, 0, 0);
				}
			
				// CASO FOR PLANETA
			
				if(alvoPlaneta == true)
				{
					// The planet approach runs only while no ship is known.
					if(naveObj == null)
					{
		
						// Pegar distancia aeronave/player até o alvo
				
						if(distPlaneta > 1.5f)
						{
							// From 2 s of delayGiro onward speed is forced back to 0.2. Before
							// that it keeps whatever Desviar set, up to 0.7.
							if(delayGiro >= 2)
							{
								velocidade = 0.2f;
								transform.Translate(velocidade*delayExec, 0, 0);
							}
							
							else
								transform.Translate(velocidade*delayExec, 0, 0);
						}
					
						else
						{
							// Crashing into the planet destroys the enemy without giving ouro or
							// money.
							if(hit.collider != null)
							{
								if(hit.collider.gameObject.tag == "Planeta")
								{
									Destroy (barraVida);
									Instantiate(explosao, transform.position, Quaternion.identity);
									Instantiate(dano, transform.position, Quaternion.identity);
									Destroy (gameObject);
								}
		
							}
						}
					}


				
					// CASO TENHA NAVE(S) NOS ARREDORES

					if(naveObj != null)
					{
						// distNave is the distance PlanetaAlvo measured to alvo at the last ship
						// sighting.
						if(distNave > 0.75f)
						{
							if(delayGiro >= 2)
							{
								velocidade = 0.2f;
								transform.Translate(velocidade*delayExec, 0, 0);
							}
							
							else
								transform.Translate(velocidade*delayExec, 0, 0);
						}
					
						else
						{
							if(hit.collider != null)
							{
								if(confuso == false)
								{
									// Eating needs an "Aeronave" on the stored ray and at least
									// two seconds since the previous meal.
									if(hit.collider.gameObject.tag == "Aeronave" && delayEngolir >= 2)
									{
										// alvo is the object RaioVisao last set from the ray, so
										// it is normally the same object as hit's collider.
										vidaScriptAlvo = (HP) alvo.GetComponent("HP");
						
										Destroy (vidaScriptAlvo.barra);
										Destroy (hit.collider.gameObject);
										// Destroy is deferred to the end of the frame, so the
										// eaten object's position can still be read here.
										Instantiate(part2, hit.collider.gameObject.transform.position, Quaternion.identity);
										delayEngolir = 0;

										// Setting both distances to 10 keeps the next ticks out of
										// the eat and crash branches until PlanetaAlvo measures
										// again.
										distNave = 10;
										distPlaneta = 10;
									}
								}
								
								else
								{
									if(hit.collider.gameObject.tag == "Inimigo" && delayEngolir >= 2)
									{
										vidaScriptAlvo = (HP) alvo.GetComponent("HP");
						
										Destroy (vidaScriptAlvo.barra);
										Destroy (hit.collider.gameObject);
										Instantiate(part2, hit.collider.gameObject.transform.position, Quaternion.identity);
										delayEngolir = 0;
										
										distNave = 10;
										distPlaneta = 10;
									}
								
								}
							}
						}
					}
				
				}
			
				// RAIO DE VISAO
			
				cano = canoObj.transform;
			
				RaioVisao ();
		
				// MORRER
			
				if(vida <= 0)
				{
					Instantiate(ouro, transform.position, Quaternion.identity);
					Destroy (barraVida);
					interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 30;
					Instantiate(part, transform.position, Quaternion.identity);
					Destroy (gameObject);
				}


				// ROTAÇÃO DESIVIO

				if(naveObj == null)
				{
					// delayGiro stays at zero until a ship is found, so the 500 turn windows below
					// start only after one exists.
					delayGiro = 0;
					
					naveObj = GameObject.FindWithTag("Aeronave");
				}
				
				else
				{
					// veloRot is forced to 500 while delayGiro is 2–5 s or at least 7 s; the later
					// windows in the next two tests also lie inside the 7 s range.
					if((delayGiro >= 2 && delayGiro <= 5) ||(delayGiro >= 7))
					{
						veloRot = 500;
					}
					
					if((delayGiro >= 13 && delayGiro <= 15) ||(delayGiro >= 21 && delayGiro <= 23))
					{
						veloRot = 500;
					}
					
					if((delayGiro >= 29 && delayGiro <= 31) ||(delayGiro >= 37 && delayGiro <= 39))
					{
						veloRot = 500;
					}
				}
			}
			delayExec = 0;
		}
	}

	public void Tempo ()
	{
		delayGiro = delayGiro + 1*delayExec;
		
		// delayEngolir keeps growing with no cap, so a long gap between meals still reads as at
		// least two seconds.
		delayEngolir = delayEngolir + 1*delayExec;
		
		tempoAtivar = tempoAtivar + 1*delayExec;
		
		if(confuso == true)
		{
			tempoConfuso = tempoConfuso + 1*delayExec;
			
			if(tempoConfuso >= 3)
			{
				confuso = false;
				tempoConfuso = 0;
			}
		}

		// Same pre-activation spin as Inimigo05IA, with the ray cast from cano.
		if(ativo == false)
		{
			// VAI CIRCULAR A NAVE ATÉ ENCONTRAR

			transform.Rotate(0,0,500*delayExec);

			hit = Physics2D.Raycast(cano.position, cano.right,100);

			if(hit.collider != null)
			{
				if(hit.collider.gameObject.tag == "Aeronave")
					ativo = true;
				else if(hit.collider.gameObject.tag == "Planeta")
					ativo = true;
			}

			else if (tempoAtivar >= 2)
				ativo = true;
		}
		
	}
	
	void OnTriggerEnter2D (Collider2D coll)
	{
		if(coll.gameObject.tag == "Tiro1")
			vida = vida - 1;
		
		if(coll.gameObject.tag == "Tiro2")
			vida = vida - 1;
			
		if(coll.gameObject.tag == "Tiro4")
			vida = vida - 2;
			
		if(coll.gameObject.tag == "Tiro7")
			vida = vida - 3;
			
		if(coll.gameObject.tag == "Tiro9")
			vida = vida - 5;
			
		if(coll.gameObject.tag == "TiroEmArea")
			vida = vida - 3;
			
		if(coll.gameObject.tag == "TiroEmArea2")
			vida = vida - 5;
			
		if(coll.gameObject.tag == "DanoExplosaoNave10")
			vida = vida - 50;
			
		// Clearing alvo stops Desviar's ramp. A planet is picked again only after delayEngolir
		// passes two seconds.
		if(coll.gameObject.tag == "Tiro6" && confusoObj.activeSelf == false && confuso == false)
		{
			confusoObj.transform.position = transform.position;
			confusoObj.transform.rotation = Quaternion.identity;
			confusoObj.SetActive(true);
			
			confuso = true;
			alvo = null;
		}
		
		if(coll.gameObject.tag == "TiroElite1")
			vida = vida - 100;
	}
	
	/// <summary>
	/// A sighting here never fires. It only re-targets and measures distance through PlanetaAlvo.
	/// </summary>
	public void RaioVisao() 
	{
		hit = Physics2D.Raycast(cano.position, cano.right,100);
		
		if(hit.collider != null)
		{
			if(confuso == false)
			{
				if(hit.collider.gameObject.tag == "Aeronave")
				{
					// Resetting delayGiro on every sighting restarts the ramp in Desviar and the
					// turn windows in Update.
					delayGiro = 0;
					
					alvo = hit.collider.gameObject;
				
					naveObj = hit.collider.gameObject;
					
					veloRot = 200;

					// naveObj was just set, so PlanetaAlvo measures distNave and parks distPlaneta
					// at 10.
					PlanetaAlvo ();
				}
				
				else if(hit.collider.gameObject.tag == "Planeta")
				{
				
					if(naveObj == null)
					{
						alvo = hit.collider.gameObject;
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
			
			else
			{
				if(confuso == true)
				{
					if(hit.collider.gameObject.tag == "Inimigo")
					{
						delayGiro = 0;
						
						alvo = hit.collider.gameObject;
				
						naveObj = hit.collider.gameObject;
					
						veloRot = 200;

						PlanetaAlvo ();
					}
				
					else if(hit.collider.gameObject.tag == "Planeta")
					{
				
						if(naveObj == null)
						{
							alvo = hit.collider.gameObject;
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
		
	public void Desviar ()
	{
		if(naveObj != null)
		{
			if (naveObj.transform.position.y > transform.position.y)
			{
				if(delayGiro < 5)
				{
		
					if (naveObj.transform.position.x > transform.position.x)
					{
						transform.Rotate(0,0,veloRot*delayExec);
					}
		
					else
					{
						transform.Rotate(0,0,-veloRot*delayExec);
					}
				}
				
				else if(delayGiro >= 5)
				{
					transform.Rotate(0,0,veloRot/2*delayExec);
				}
			}
		
			else 
			{
				if(delayGiro < 5)
				{
					if (naveObj.transform.position.x > transform.position.x)
					{
						transform.Rotate(0,0,-veloRot*delayExec);
					}
	
					else
					{
						transform.Rotate(0,0,veloRot*delayExec);
					}
				}
				
				else if(delayGiro >= 5)
				{
					transform.Rotate(0,0,veloRot/2*delayExec);
				}
			}
		}
		
		else
		{
			transform.Rotate(0,0,veloRot*delayExec);
		}
		
		if(alvo != null)
		{
			if(veloRot < 1000)
			{
				// The ramp is timed by delayGiro. After 2 s veloRot drops to 25 and speed jumps to
				// 0.7, which Update uses unless its planet branch resets it to 0.2.
				if(delayGiro < 2f)
				{
					veloRot = veloRot + 250*delayExec;
				}
				
				else 
				{
					veloRot = 25;
					velocidade = 0.7f;
				}
			}
		}
		
		if(alvo == null)
		{
			// Waits two seconds after a meal before turning back toward a planet.
			if(delayEngolir > 2)
			{
				alvo = GameObject.FindWithTag("Planeta");
			}
		}
	}

	/// <summary>
	/// Exactly one distance is measured. The other is set to 10, above both the 1.5 and 0.75 limits
	/// in Update, so it cannot trigger a crash or a meal.
	/// </summary>
	public void PlanetaAlvo()
	{
		alvoPlaneta = true;
		
		if(naveObj == null)
		{
			posiInim = transform.position;
			posiPlanet = alvo.transform.position;
				
			distPlaneta = Vector2.Distance(posiInim, posiPlanet);
		}
		
		else
		{
			distPlaneta = 10;
		}
		
		if(naveObj != null)
		{
			posiInim = transform.position;
			posiNave = alvo.transform.position;
				
			distNave = Vector2.Distance(posiInim, posiNave);
		}
		
		else
		{
			distNave = 10;
		}
		
	}
	
	public void BarraDeVida()
	{
		if(vidaMax == 0)
			vidaMax = vida;
		
		else
		{
			vidaAtu = vida;
		
			// For example, vida 60 of vidaMax 120 gives a bar scale of 0.5.
			barra.transform.localScale = new Vector3(vidaAtu/vidaMax, 1, 1);
			
			barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f, 0);
		}
	}

}
