/*
 * An enemy ship whose logic runs on a throttled tick. Update adds frame time to delayExec, runs
 * one tick once it reaches 0.01 s, uses delayExec as that tick's time step, then resets it. Before
 * it is active the ship spins and casts a ray from cano3 until it sees an "Aeronave" or "Planeta"
 * tag, or until two seconds pass. Once active, RaioVisao casts the same ray each tick and then
 * fires through Atirar, approaches a planet through PlanetaAlvo, or turns through Desviar. Tagged
 * trigger hits lower vida or set silenciado or confuso, which Tempo clears after three seconds; at
 * vida zero or below the ship drops ouro, adds 20 to dinheiroAtual and destroys itself and its
 * bar.
 */
using UnityEngine;

[System.Serializable]
public class Inimigo05IA : MonoBehaviour
{
	// BARRA DE VIDA
	
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	
	public GameObject barra;

	public HP vidaScript;
	
	// VARIAVEIS BASE
	
	public GameObject tiro;
	public GameObject ouro;

	public GameObject tiro2Obj;
	public GameObject tiro2;
	
	public float delay;
	public float delayEspecial;
	public float delayGiro;
	
	public GameObject cano1Obj;
	public GameObject cano2Obj;
	public GameObject cano3Obj;
	
	public Transform cano1;
	public Transform cano2;
	public Transform cano3;
	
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

	// ATIVAÇÃO E ALVO ESPECIAL
	
	public bool ativo;
	public float tempoAtivar;
	
	public bool alvoPlaneta;
	public Vector2 posiInim;
	public Vector2 posiPlanet;
	public float distPlaneta;

	// ALVOS MULTIPLOS
	
	public bool haNaves;
	public GameObject naveObj;

	//PONTUAÇÃO

	public InterfaceScript interfaceScript;

	// CHEFÃO
	
	public bool silenciado;
	public float tempoSilenciado;
	
	public bool confuso;
	public GameObject confusoObjBase;
	public GameObject confusoObj;
	
	public GameObject impedidoObjBase;
	public GameObject impedidoObj;

	public float tempoConfuso;

	// UPDATE SEMPRE ENQUANTO INATIVO

	public float delayExec;



	/// <summary>
	/// Pool of shot objects. Start fills only the slots the array already has. With a zero-length
	/// array ultimoInativo stays null, so the null checks in Atirar fire no normal shots.
	/// </summary>
	public GameObject[] listaTiros;
	public int qntidTiros;
	/// <summary>
	/// The last inactive pool entry found by Atirar's scans. It is reused as the next shot from
	/// cano1, and then from cano2.
	/// </summary>
	public GameObject ultimoInativo;

	// Use this for initialization
	void Start () 
	{
		// BASE DA NAVE

		velocidade = 0.2f;
		veloRot = 25;
		vida = 15;
		delayEspecial = 10;
		
		
		

		// BARRA VIDA OBJ

		barraVida = (GameObject)Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		 
		barra = (GameObject)Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
	
		// Hands the bar instance to the HP component, so code that holds an HP (such as
		// Inimigo06IA eating a target) can destroy this bar.
		vidaScript.barra = barraVida;
		
		// INTERFACE
		
		interfaceScript = ((GameObject)GameObject.Find("CameraPrincipal")).GetComponent(typeof(InterfaceScript)) as InterfaceScript;
		
		// Status markers are made once and toggled with SetActive, not recreated on each hit.
		// Their activeSelf also gates whether OnTriggerEnter2D applies the effect again.
		confusoObj = Instantiate(confusoObjBase);
		impedidoObj = Instantiate(impedidoObjBase);
		
		tiro2 = Instantiate(tiro2Obj);
		for(int a = 0; a < listaTiros.Length; a++)
			listaTiros[a] = Instantiate(tiro);

	}


	// Update is called once per frame
	void Update ()
	{
		// At 60 fps deltaTime is about 0.0167, so a tick runs every frame with that step. At 200
		// fps (0.005) a tick runs every second frame with a step of 0.01.
		delayExec = delayExec + 1*Time.deltaTime;
		
		 if(delayExec >= 0.01f)
		 {
		
			
			// Tempo must run before delayExec is reset at the end of the tick, because every timer
			// it advances is scaled by delayExec.
			Tempo ();
		
			// BARRA DE VIDA
		
			BarraDeVida ();
		
			// ATIVADO
		
			if(ativo == true)
			{	
				// SE NAO FOR ALVO PLANETA
			
				if(alvoPlaneta == false)		
				{
				 // Translate moves along local x, so the ship flies the way it faces at velocidade
				 // units per second.
				 transform.Translate(velocidade*delayExec, 0, 0);
				}
			
				// CASO FOR
			
				if(alvoPlaneta == true)
				{
					// Pegar distancia aeronave/player até o alvo
				
						if(distPlaneta > 2)
						{
							// distPlaneta changes only inside PlanetaAlvo, so this compares
							// against the distance from the last planet sighting.
							velocidade = 0.2f;
							transform.Translate(velocidade*delayExec, 0, 0);
						}
					
						// inimigo se move até o alvo, e se chega bem perto ele ativa a munição e nao se move mais
					
						else
						{
							// This tick's RaioVisao has not run yet, so hit still comes from the
							// previous tick's raycast. The ship fires only while that ray is on a
							// planet.
							if(hit.collider != null)
							{
								if(hit.collider.gameObject.tag == "Planeta")
								{
									Atirar();
								}
							}
						}
				}
			
			
				// RAIO DE VISAO
			
				cano1 = cano1Obj.transform;
				cano2 = cano2Obj.transform;
				cano3 = cano3Obj.transform;
			
				// The cano transforms are refreshed just before this because RaioVisao and Atirar
				// read them.
				RaioVisao ();
		
				// MORRER
			
				if(vida <= 0)
				{
					// Destroy takes effect at the end of the frame, so the rest of this tick still
					// runs on the dying ship.
					Instantiate(ouro, transform.position, Quaternion.identity);
					Destroy (barraVida);
					interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 20;
					Instantiate(part, transform.position, Quaternion.identity);
					Destroy (gameObject);
				}

				// ROTAÇÃO DESIVIO

				if(naveObj == null)
				{
					// With no known ship, the search restarts and delayEspecial is reset. The
					// value 10 meets Atirar's special-shot test (7 or more) at once. The value 5
					// opens the normal-shot window (above 0.5 and below 6.5).
					delayGiro = 0;
					
					naveObj = GameObject.FindWithTag("Aeronave");
					
					if(alvoPlaneta == false)
						delayEspecial = 10;
					
					if(alvoPlaneta == true)
						delayEspecial = 5;
				}
				
				// Forces a fast turn while delayGiro is 2–5 s or at least 7 s. This overrides the
				// 200 or 25 set by RaioVisao and Desviar.
				if((delayGiro >= 2 && delayGiro <= 5) ||(delayGiro >= 7))
				{
					veloRot = 500;
				}
			}
			delayExec = 0;

		}
	}
	
	public void Atirar()
	{
		// Normal shots need 0.3 s since the last shot and no silenciado. They also need
		// delayEspecial above 0.5 and below 6.5. After a special shot resets it to 0, normal fire
		// resumes at 0.5 s, stops at 6.5 s, and the special fires again at 7 s.
		if(delay >= 0.3f && delayEspecial > 0.5f && delayEspecial < 6.5f && silenciado == false)
		{	
			// Fires the entry chosen by the previous call's scan from cano1.
			if(ultimoInativo != null && ultimoInativo.activeSelf == false)
			{
				ultimoInativo.transform.position = cano1.transform.position;
				ultimoInativo.transform.rotation = cano1.transform.rotation;
				ultimoInativo.SetActive(true);	
			}
		
			// The scan keeps the last inactive entry in array order. The cano1 shot was just
			// activated, so a different entry is picked for cano2.
			for(int a = 0; a < listaTiros.Length; a++)
			{
				if(listaTiros[a].activeSelf == false)
				{
					ultimoInativo = listaTiros[a];
					
					if(a == listaTiros.Length)
						a = 0;
				}
			}
			
			if(ultimoInativo != null && ultimoInativo.activeSelf == false)
			{
				ultimoInativo.transform.position = cano2.transform.position;
				ultimoInativo.transform.rotation = cano2.transform.rotation;
				ultimoInativo.SetActive(true);	
			}
			
			// Resetting delay gates the fire rate. Resetting delayGiro restarts the turn windows
			// used by Update and Desviar.
			delay = 0;
			delayGiro = 0;
		
		}
		
		// Runs even when no shot was fired, so ultimoInativo points at an inactive entry for the
		// next call.
		for(int x = 0; x < listaTiros.Length; x++)
		{
			if(listaTiros[x].activeSelf == false)
			{
				ultimoInativo = listaTiros[x];
				
				if(x == listaTiros.Length)
					x = 0;
			}
		}
		
		// The single tiro2 instance is moved to cano3 and activated whether or not it is already
		// active. This does not depend on delay.
		if(delayEspecial >= 7 && silenciado == false)
		{
			tiro2.transform.position = cano3.transform.position;
			tiro2.transform.rotation = cano3.transform.rotation;
			tiro2.SetActive(true);
			delayEspecial = 0;
			delayGiro = 0;
		}
	}
	
	public void Tempo ()
	{
		// Every timer grows by delayExec, the real time since the last tick.
		delay = delay + 1*delayExec;
		
		delayGiro = delayGiro + 1*delayExec;
		
		tempoAtivar = tempoAtivar + 1*delayExec;
		
		if(silenciado == true)
		{
			// Silence lasts three seconds of accumulated tick time.
			tempoSilenciado = tempoSilenciado + 1*delayExec;
			
			if(tempoSilenciado >= 3)
			{
				silenciado = false;
				tempoSilenciado = 0;
			}
		}
		
		if(confuso == true)
		{
			tempoConfuso = tempoConfuso + 1*delayExec;
			
			if(tempoConfuso >= 3)
			{
				confuso = false;
				tempoConfuso = 0;
			}
		}
		
		// delayEspecial stands still while a planet is the target, so in that mode only the value
		// set in Update decides which shot Atirar may fire.
		if(alvoPlaneta == false)
			delayEspecial = delayEspecial + 1*delayExec;


		// Before activation the ship spins at 500 degrees per second. It uses cano3 as it stands,
		// because Update refreshes the cano transforms only once the ship is active.
		if(ativo == false)
		{
			// VAI CIRCULAR A NAVE ATÉ ENCONTRAR

			transform.Rotate(0,0,500*delayExec);

			// The ray reaches 100 units along cano3's local right. If it hits nothing, activation
			// falls back to tempoAtivar reaching 2 s.
			hit = Physics2D.Raycast(cano3.position, cano3.right,100);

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
	
	/// <summary>
	/// Each tag is tested on its own, and the damage is a fixed amount per tag.
	/// </summary>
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
			
		if(coll.gameObject.tag == "TiroEmArea")
			vida = vida - 3;
			
		if(coll.gameObject.tag == "TiroEmArea2")
			vida = vida - 5;
			
		if(coll.gameObject.tag == "DanoExplosaoNave10")
			vida = vida - 50;
			
		// Tiro3 silences only while the marker is inactive and the ship is not already silenced,
		// so a repeat hit does not extend the three seconds.
		if(coll.gameObject.tag == "Tiro3" && impedidoObj.activeSelf == false && silenciado == false)
		{
			silenciado = true;
			impedidoObj.transform.position = transform.position;
			impedidoObj.transform.rotation = Quaternion.identity;
			impedidoObj.SetActive(true);
		}
		
		// Clearing alvo makes Desviar pick a planet again. confuso makes RaioVisao treat "Inimigo"
		// objects as ships.
		if(coll.gameObject.tag == "Tiro6" && confusoObj.activeSelf == false && confuso == false)
		{
			confusoObj.transform.position = transform.position;
			confusoObj.transform.rotation = Quaternion.identity;
			confusoObj.SetActive(true);
			
			confuso = true;
			alvo = null;
		}
		
		if(coll.gameObject.tag == "Tiro9")
			vida = vida - 5;
			
		if(coll.gameObject.tag == "TiroElite1")
			vida = vida - 100;
	}
	
	/// <summary>
	/// Recasts the ray each active tick and routes the result to firing, planet approach or
	/// turning. Update's planet branch reads the stored hit on the next tick.
	/// </summary>
	public void RaioVisao() 
	{
		hit = Physics2D.Raycast(cano3.position, cano3.right,100);
	
		if(hit.collider != null)
		{
			if(confuso == false)
			{
				if(hit.collider.gameObject.tag == "Aeronave")
				{
					alvo = hit.collider.gameObject;
					
					naveObj = hit.collider.gameObject;
					
					veloRot = 200;
					Atirar ();

					alvoPlaneta = false;
					
					// Speed decays by 0.1 per second toward 0.2 while a target is in sight.
					// Desviar raises it again toward 0.5.
					if(velocidade > 0.2f)
					{
						velocidade = velocidade - 0.1f*delayExec;
					}
		
				}
				
				else if(hit.collider.gameObject.tag == "Planeta")
				{
				
					// A planet becomes the target only while no ship is known; otherwise the ship
					// keeps turning.
					if(naveObj == null)
					{
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo();
					
						if(velocidade > 0.2f)
						{
							velocidade = velocidade - 0.1f*delayExec;
						}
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
			
			else if(confuso == true)
			{
				// While confused, the same steps run with "Inimigo" in place of "Aeronave".
				if(hit.collider.gameObject.tag == "Inimigo")
				{
					alvo = hit.collider.gameObject;
						
					naveObj = hit.collider.gameObject;
						
					veloRot = 200;
					Atirar ();

					alvoPlaneta = false;
					
					if(velocidade > 0.2f)
					{
						velocidade = velocidade - 0.1f*delayExec;
					}
			
				}
					
				else if(hit.collider.gameObject.tag == "Planeta")
				{
					
					if(naveObj == null)
					{
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo();
					
						if(velocidade > 0.2f)
						{
							velocidade = velocidade - 0.1f*delayExec;
						}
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
			Desviar();
		}
	}
		
	/// <summary>
	/// With a ship known, the turn direction depends on which quadrant the ship is in. Once
	/// delayGiro reaches 5, it always turns positive z at half veloRot. With no ship known, it
	/// turns at full veloRot.
	/// </summary>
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
		
		// Speed rises by 0.1 per second up to 0.5 while turning.
		if(velocidade < 0.5f)
		{
			velocidade = velocidade + 0.1f*delayExec;
		}
		
		// veloRot grows by 250 per second while under 1000 and less than 2 s have passed since the
		// last shot; after that it drops to 25. For example, it goes from 200 to 450 after one
		// second.
		if(alvo != null)
		{
			if(veloRot < 1000)
			{
				if(delay < 2f)
				{
					veloRot = veloRot + 250*delayExec;
				}
				
				else 
				{
					veloRot = 25;
				}
			}
		}
		
		if(alvo == null)
		{
			// FindWithTag returns null when no "Planeta" exists, so this repeats on every call
			// until one does.
			alvo = GameObject.FindWithTag("Planeta");
		}
	}

	/// <summary>
	/// Needs a non-null alvo; both callers set it just before. The stored distance lets Update stop
	/// within 2 units.
	/// </summary>
	public void PlanetaAlvo()
	{
		alvoPlaneta = true;
		
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;
			
		distPlaneta = Vector2.Distance(posiInim, posiPlanet);
		
	}
	
	/// <summary>
	/// The first call only records vidaMax from vida (15 from Start). After that, vida 6 gives a
	/// bar scale of 6/15 = 0.4.
	/// </summary>
	public void BarraDeVida()
	{
		if(vidaMax == 0)
			vidaMax = vida;
		
		else
		{
			vidaAtu = vida;
		
			// vidaAtu is a float, so the division is not integer division.
			barra.transform.localScale = new Vector3(vidaAtu/vidaMax, 1, 1);
			
			barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f, 0);
		}
	}
}
