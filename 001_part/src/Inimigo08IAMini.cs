using UnityEngine;

/// <summary>
/// Enemy that spins until its barrel ray sees the player's craft or the planet, then flies forward,
/// turns and fires pooled shots; the per-step work is throttled to at least 0.01 s apart.
/// </summary>
public class Inimigo08IAMini : MonoBehaviour {

	public GameObject barraVidaObj; // Barra da Vida
	public GameObject barraObj; // Barra
	public GameObject barraVida; // Barra da Vida Var
	public float vidaMax; // Vida Maxima
	public float vidaAtu; // Vida Atual
	public GameObject barra; // Barra Var
	public HP vidaScript; // Script da Vida

	public GameObject tiro; // Tiro
	public float delay; // Delay Tiro
	public float delayGiro; // Delay GIro - Reseta quando é atacado
	public GameObject canoObj; // Cano
	public Transform cano; // Cano
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo; // Alvo
	public float velocidade; // Velocidade
    public float veloRot;
    public int vida; // Vida
	public GameObject part; // Particula
	public bool ativo; // Desativa IA
	public float tempoAtivar; // Tempo limite p ativar IA	

	public bool alvoPlaneta; // Alvo eh o planeta
	public Vector2 posiInim; // Posicao Inimigo
	public Vector2 posiPlanet; // Posicao Planeta
	public float distPlaneta; // Distancia Planeta

	public bool haNaves; // Ha naves no jogo
	public GameObject naveObj; // Nave
    public InterfaceScript interfaceScript;

	public bool silenciado; // Nao atira
	public float tempoSilenciado; // Tempo silenciameto

	public bool confuso; // Ataca outras naves
	public GameObject confusoObjBase; // Objeto Icone de Confuso
	public GameObject confusoObj; // Objeto Icone de Confuso 2
	public float tempoConfuso; // Tempo Confuso

    public bool sendoSugado; // Sendo Sugado
	public float delayExec;
	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;

	// Use this for initialization
	void Start () {

		velocidade = 0.5f;
		veloRot = 25;
		vida = 10;

		// The bar is created as a separate root object, so it has to be destroyed by hand on every
		// death path.
		barraVida = (GameObject) Instantiate(barraVidaObj, transform.position, Quaternion.identity); // Cria a Barra da Vida
		barra = (GameObject) Instantiate(barraObj, transform.position, Quaternion.identity); // Cria a Barra
		barra.transform.SetParent(barraVida.transform); // Deixa a Barra menor
		vidaScript.barra = barraVida; // Passa a Barra da Vida para o Script da Vida

        interfaceScript = (InterfaceScript) GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript)); // Script da Interface

		confusoObj = (GameObject)Instantiate (confusoObjBase); // Cria o Icone do Confuso

		// Shots are pre-created once; Atirar only reactivates inactive ones from this pool and
		// never instantiates.
		for (int i = 0; i < listaTiros.Length; ++i){
			listaTiros[i] = Instantiate (tiro);
		}
	}
	
	// Update is called once per frame
	void Update () {	
		// Work runs only once the accumulator reaches 0.01 s, and the whole accumulated time is
		// used inside as the step time.
		delayExec += 1 * Time.deltaTime;
		if (delayExec >= 0.01f){
			Tempo(); // Delays e Tempo Gerais
			BarraDeVida(); // Define a Vida
			if (ativo){
				if (!alvoPlaneta){
					transform.Translate(velocidade*delayExec,0,0); // Move para a direita
				}
				else { // alvoplaneta(true)
					// Keeps moving until within 2 units of the planet, then stops and fires only
					// while the ray still hits it.
					if (distPlaneta>2){ // distPlaneta
						velocidade = 0.5f;
						transform.Translate(velocidade*delayExec,0,0); // Move para a direita	
					}
					else { // distPlaneta
						if (hit.collider!=null && hit.collider.gameObject.tag=="Planeta") // Acertou planetao
						{
							Atirar(); // Atira
						}
					}
				}
				// cano must be set before Tempo runs its raycast; until ativo is true, Tempo
				// relies on a value assigned elsewhere.
				cano = canoObj.transform; // define o cano									
				RaioVisao(); // Olha os objetos a sua frente, e reage dependendo do que aparecer

				// Destroy is deferred to the end of the frame, so the rest of this step still runs
				// after death.
				if (vida <=0 ){ // Quando a vida acaba
					Destroy(barraVida);
					Instantiate (part, transform.position, Quaternion.identity); // Cria a particula
					Destroy(gameObject);
				}

				// Without a craft the turn timer stays at zero, so the faster-turn window below
				// can only open once a craft is found.
				if (naveObj==null){ // Enquanto nao tiver um perseguir
					delayGiro = 0;
					naveObj = GameObject.FindWithTag("Aeronave"); // Pega a Nave
				} else {
					// Between 2 and 7 s since last reset the turn rate is forced to 500 each step,
					// overriding the 200 set by RaioVisao.
					if (delayGiro >= 2f && delayGiro <= 7f){ // Giro Mais Rapido depois de um tempo atacado
						veloRot = 500;
					}
				}
				
			}
			delayExec = 0;
		}
	}

	/// <summary>
	/// Fires the shot found free on the previous call, then searches again, so the first call only
	/// picks a shot; delay must reach 1 s between shots.
	/// </summary>
	public void Atirar(){
		
		if (delay >= 1 && !silenciado){ // Atira
			if(ultimoInativo!=null)
				if (ultimoInativo.activeSelf == false){
				ultimoInativo.transform.position = cano.position;
				ultimoInativo.transform.rotation = cano.rotation;
				ultimoInativo.SetActive(true); // Ativa o Tiro
			}
			delay = 0;
			delayGiro = 0;
		}
		// Leaves ultimoInativo as the last inactive shot in the array; it stays unchanged if every
		// shot is active.
		for(int i = 0; i < listaTiros.Length; ++i){ // Ver o ultimo tiro inativo
			if (listaTiros[i].activeSelf == false){
				ultimoInativo=listaTiros[i];
				if(i==listaTiros.Length)
					i = 0;
			}
		}
	}

	/// <summary>
	/// All timers advance by the accumulated step time only when the throttle lets Tempo run.
	/// </summary>
	public void Tempo(){ // Delays e Tempo Gerais
		delay += 1 * delayExec;
		delayGiro += 1 * delayExec;
		tempoAtivar += 1 * delayExec;

		// Silence and confusion each last 3 s from when the flag was set.
		if (silenciado){ // Nao Atira, Volta p/ atirar dps de X segundos
			tempoSilenciado += 1 * delayExec;
			if (tempoSilenciado >= 3){
				silenciado = false;
				tempoSilenciado = 0;
			}
		}
		
		if (confuso){ // Durante o efeito do outro inimigo, nao acerta aeronave nem planeta, tem os mesmos efeitos do planeta
			tempoConfuso += 1 * delayExec;
			if (tempoConfuso >= 3){ // Acaba o efeito dps de tanto tempo
				confuso = false;
				tempoConfuso = 0;
			}
		}

        // Shrinks by 1 scale unit per second; from scale 1 it is destroyed after about 1 s, with
        // no reward.
        if (sendoSugado){
            if (transform.localScale.x > 0){  
                transform.localScale -= new Vector3(1*delayExec, 1*delayExec, 1*delayExec);
	        }
	        else{
				Destroy (barraVida);
		        Destroy(gameObject);
	        }
        }
        
		// While idle it spins at 500 degrees/s; after 2 s it activates even if the ray saw
		// nothing.
		if (!ativo){ // Enquanto nao detectar algum objeto importante fica girando
			transform.Rotate (0,0, 500*delayExec);
			hit = Physics2D.Raycast(cano.position, cano.right, 100f);
			if (hit.collider!=null){
				if (hit.collider.gameObject.tag == "Aeronave")
					ativo = true;
				else if (hit.collider.gameObject.tag == "Planeta"){
					ativo = true;
				}
			} else {
				if (tempoAtivar >= 2f){ // Pra n entrar em loop quando nao ha nada pra detectar
					ativo = true;
				}
			}
		}
	}

	/// <summary>
	/// Several tags can match in one call only if a tag equals more than one string, so each
	/// collider applies exactly one effect; health may drop below zero.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D coll) { // colisao c/ objetos

		if (coll.gameObject.tag == "Tiro1"){ // dps de colidir retira vida - planeta
			vida -=1;
			delayGiro = 0;
		}

		if (coll.gameObject.tag == "Tiro2"){ // - laser
			vida -=1;
			delayGiro = 0;
		}

		if (coll.gameObject.tag == "Tiro4"){ // - 2 tiros
			vida -=2;
		}

		if (coll.gameObject.tag == "Tiro7"){ // - 3 tiros
			vida -=3;
		}

		if (coll.gameObject.tag == "Tiro8"){ // - 5 tiros
			vida -=5;
		}

		if (coll.gameObject.tag == "Tiro9"){ // - 5 tiros
			vida -=5;
		}

		if (coll.gameObject.tag == "TiroEmArea"){ // - 3 area
			vida -=3;
			delayGiro = 0;
		}

		if (coll.gameObject.tag == "TiroEmArea2"){ // - 5 area
			vida -=5;
		}

		if (coll.gameObject.tag == "DanoExplosaoNave10"){ // - 50 explosaonave10
			vida -=50;
		}

		if (coll.gameObject.tag == "Tiro3"){ // silenciado
			silenciado = true;
		}

		if (coll.gameObject.tag == "Tiro6"){ // confuso
			// Confusion can't be reapplied while active or while the icon is still shown.
			if (confusoObj.activeSelf == false && confuso == false){
				confusoObj.transform.position = transform.position;
				confusoObj.transform.rotation = Quaternion.identity;
				confusoObj.SetActive(true);
				confuso = true;
				alvo = null;
			}
        }

		if (coll.gameObject.tag == "TiroElite1"){ // elite 1 - 5 area - 100
			vida -=100;
		}

		if (coll.gameObject.tag == "BuracoNegro"){
			sendoSugado = true;
		}

	}

	/// <summary>
	/// When confused, other enemies replace the craft as target; the planet is followed only while
	/// no craft is known, otherwise it steers away.
	/// </summary>
	public void RaioVisao(){ // Olha os objetos a sua frente, e reage dependendo do que aparecer

		hit = Physics2D.Raycast(cano.position, cano.right, 100f); // Raycast do cano
		if (hit.collider!=null){ // Se nao for nulo
			if (confuso==false){ // Uso normal
				if (hit.collider.gameObject.tag == "Aeronave"){ // Acertou a Aeronave
					alvo = hit.collider.gameObject;
					naveObj = hit.collider.gameObject;
					veloRot = 200;
					Atirar ();
					alvoPlaneta = false;
					if(velocidade > 0.2f){ // Dimimui a velocidade enquanto persegue
						velocidade -= (0.1f)*delayExec;
					}
					
				} else if (hit.collider.gameObject.tag == "Planeta"){ // Acertou o Planeta
					if(naveObj == null){
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo ();
						if(velocidade > 0.2f){ // Dimimui a velocidade enquanto persegue
							velocidade -= (0.1f)*delayExec;
						}
					} else {
						Desviar();
					}
				} else { // Acertou outra coisa
					Desviar();
				}
			} else { // Ataca outras naves
				if (hit.collider.gameObject.tag == "Inimigo"){ // Acertou o Inimigo
					alvo = hit.collider.gameObject;
					naveObj = hit.collider.gameObject;
					veloRot = 200;
					Atirar ();
					alvoPlaneta = false;
					if(velocidade > 0.2f){ // Dimimui a velocidade enquanto persegue
						velocidade -= (0.1f)*delayExec;
					}
					
				} else if (hit.collider.gameObject.tag == "Planeta"){ // Acertou o Planeta
					if(naveObj == null){
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo ();
						if(velocidade > 0.2f){ // Dimimui a velocidade enquanto persegue
							velocidade -= (0.1f)*delayExec;
						}
					} else {
						Desviar();
					}
				} else { // Acertou outra coisa
					Desviar();
				}
			}
			
			
			
		} else { // Erro
			
			Desviar();
		}
	}

	/// <summary>
	/// Turns toward or past the craft depending on which quadrant it lies in; after 5 s of the turn
	/// timer it just turns one way at half rate.
	/// </summary>
	public void Desviar(){
		if (naveObj!=null){
			if (naveObj.transform.position.y > transform.position.y){ // Acima da aeronave
				if (delayGiro<5){
					if (naveObj.transform.position.x > transform.position.x){ // Gira horario
						transform.Rotate (0, 0, veloRot*delayExec);
					} else { // Gira Anti-Horario
						transform.Rotate (0, 0, -veloRot*delayExec);
					}
				} else { // Depois de 5 girando assim, ele corrige
					transform.Rotate (0, 0, veloRot/2*delayExec);
				}
				
			} else { // Abaixo da aeronave
				if (delayGiro<5){
					if (naveObj.transform.position.x > transform.position.x){ // Gira horario
						transform.Rotate (0, 0, -veloRot*delayExec);
					} else { // Gira Anti-Horario
						transform.Rotate (0, 0, veloRot*delayExec);
					}
				} else { // Depois de 5 girando assim, ele corrige
					transform.Rotate (0, 0, veloRot/2*delayExec);
				}
				
			}
		} else { // Caso n tenha nave
			transform.Rotate (0, 0, veloRot*delayExec);
		}
		
		// Slowly restores speed toward 0.5 after the chase slowed it to no less than 0.2.
		if (velocidade < 0.5f){ // Aumenta a velocidade 
			velocidade += (0.1f)*delayExec;
		}
		if (alvo!=null){
			if (veloRot<1000){
				// Uses the shot delay, not the turn timer, to reset the turn rate to 25 after 2 s
				// without firing.
				if (delay >= 2f){ // Retorna a velocidade normal dps de x segundos
					veloRot = 25;
				} else {
					veloRot += (250f)*delayExec;
				}
			}
		}
		// Falls back to the planet as target whenever no target is set.
		if (alvo == null){

			alvo = GameObject.FindWithTag("Planeta"); // Pega o planeta

		}
	}

	/// <summary>
	/// alvo must be non-null here; callers set it to the planet just before.
	/// </summary>
	public void PlanetaAlvo(){ // Alvo Eh o Planeta

		alvoPlaneta = true;
		posiInim = transform.position;
		posiPlanet = alvo.transform.position; 
		distPlaneta = Vector2.Distance(posiInim, posiPlanet); // Define a distancia e o planeta

	}

	/// <summary>
	/// The first call only records maximum health, so the bar is not sized until the next step;
	/// example: 10 max and 4 left gives an x scale of 0.4.
	/// </summary>
	public void BarraDeVida(){ // Define o tamanho da barra
		if (vidaMax == 0) { // Vida Maxima
			vidaMax = vida;
		} else { // Vida atual
			vidaAtu = vida;
			barra.transform.localScale = new Vector3 (vidaAtu / vidaMax, 1, 1);
			barraVida.transform.position = transform.position + new Vector3 (-0.25f, 0.5f, 0); // Na frente do obj
		}
	}
}
