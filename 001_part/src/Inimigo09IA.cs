using UnityEngine;

/// <summary>
/// Slow, tougher enemy that drops barriers, spawns a black hole on a close target and crashes into
/// the planet; killing it pays 30 money.
/// </summary>
public class Inimigo09IA : MonoBehaviour {

	public GameObject barraVidaObj; // Barra da Vida
	public GameObject barraObj; // Barra
	public GameObject barraVida; // Barra da Vida Var
	public float vidaMax; // Vida Maxima
	public float vidaAtu; // Vida Atual
	public GameObject barra; // Barra Var
	public HP vidaScript; // Script da Vida

	public GameObject buracoNegro; // Objeto
	public GameObject ouro; // Ouro
	public GameObject barreira; // Barreira
	public GameObject dano; // Dano
	public float delay; // Delay do Objeto
	public float delayBuraco; // Delay do Objeto Buraco Negro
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
	public Vector2 posiNave; // Posicao Nave
	public float distNave; // Distancia Nave
	public Vector2 posiAlvo; // Posicao Alvo
	public float distAlvo; // Distancia Alvo
	
	public bool haNaves; // Ha naves no jogo
	public GameObject naveObj; // Nave
    public InterfaceScript interfaceScript;

	public bool confuso; // Ataca outras naves
	public GameObject confusoObjBase; // Objeto Icone de Confuso
	public GameObject confusoObj; // Objeto Icone de Confuso 2
	public float tempoConfuso; // Tempo Confuso

    public bool sendoSugado; // Sendo Sugado
	public float delayExec;

	// Use this for initialization
	void Start () {

		velocidade = 0.2f;
		veloRot = 25;
		vida = 30;
		// Starts at 10 so the first black hole is available at once.
		delayBuraco = 10;
		
		barraVida = (GameObject) Instantiate(barraVidaObj, transform.position, Quaternion.identity); // Cria a Barra da Vida
		barra = (GameObject) Instantiate(barraObj, transform.position, Quaternion.identity); // Cria a Barra
		barra.transform.SetParent(barraVida.transform); // Deixa a Barra menor		
		vidaScript.barra = barraVida; // Passa a Barra da Vida para o Script da Vida

		interfaceScript = (InterfaceScript) GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript)); // Script da Interface
		
		confusoObj = (GameObject)Instantiate (confusoObjBase); // Cria o Icone do Confuso

	}
	
	// Update is called once per frame
	void Update () {
		delayExec += 1 * Time.deltaTime;
		if (delayExec >= 0.01f){
			Tempo(); // Outros Delays
			BarraDeVida(); // Barra da Vida
			if (ativo){
				if (!alvoPlaneta){
					transform.Translate(velocidade*delayExec,0,0); // Move para a direita
				}
				else { // alvoplaneta(true)
					if (naveObj==null){ // Caso n tenha alvo
						// Nearing the planet within 1.5 units destroys itself and spawns damage,
						// giving no money.
						if (distPlaneta>1.5f){ // distPlaneta
							if (delayGiro >= 2){
								velocidade = 0.2f;
							}
							transform.Translate(velocidade*delayExec,0,0); // Move para a direita	
						}
						else { // distPlaneta
							if (hit.collider!=null && hit.collider.gameObject.tag == "Planeta") // Acertou planeta
							{
								// Se aproxima mais do planeta, causa dano, e destroi o obj
								Destroy(barraVida);
								Instantiate (part, transform.position, Quaternion.identity);
								Instantiate (dano, transform.position, Quaternion.identity);
								Destroy(gameObject);
							}
						}
					} else {
						// Within 0.75 units of the ship it stops and spawns a black hole at most
						// every 10 s.
						if (distNave>0.75f){ // distNave
							if (delayGiro >= 2){
								velocidade = 0.2f;
							}
							transform.Translate(velocidade*delayExec,0,0); // Move para a direita	
						}
						else { // distNave
							if (hit.collider!=null){ // Acertou algo
								if (confuso==false){ // Normal
									if (hit.collider.gameObject.tag == "Aeronave" && delayBuraco>=10){ // Acertou a aeronave
										Instantiate (buracoNegro, hit.collider.gameObject.transform.position, Quaternion.identity); // Cria o Buraco Negro
										delayBuraco = 0;
									}
								} else { // Atropela outras naves
									if (hit.collider.gameObject.tag == "Inimigo" && delayBuraco>=10){ // Acertou um inimigo
										Instantiate (buracoNegro, hit.collider.gameObject.transform.position, Quaternion.identity); // Cria o Buraco Negro
										delayBuraco = 0;
									}
								}
							}
						}
					}
				}
				cano = canoObj.transform; // define o cano									
				RaioVisao();  // Olha os objetos a sua frente, e reage dependendo do que aparecer
	
				// Destroy is deferred, so this step still runs the target search below.
				if (vida <=0 ){ // Quando a vida acaba
					Instantiate (ouro, transform.position, Quaternion.identity); // Cria o Ouro
					Destroy(barraVida);
					interfaceScript.dinheiroAtual += 30; // Da o Dinheiro
					Instantiate (part, transform.position, Quaternion.identity); // Particula
					Destroy(gameObject);
				}
				if (naveObj==null){
					delayGiro = 0;
					naveObj = GameObject.FindWithTag("Aeronave"); // Pega a Nave
				} else {
					// Three timed windows, 2-5, 10-12 and 17-19 s, force the fast 500 turn rate.
					if (delayGiro >= 2f && delayGiro <= 5f){ // Giro Mais Rapido depois de um tempo atacado
						veloRot = 500;
					}
					if (delayGiro >= 10f && delayGiro <= 12f){ // Giro Mais Rapido depois de um tempo atacado
						veloRot = 500;
					}
					if (delayGiro >= 17f && delayGiro <= 19f){ // Giro Mais Rapido depois de um tempo atacado
						veloRot = 500;
					}
				}
			}
			delayExec = 0;
		}
	}

	public void Tempo(){ // Outros Delays
		delay += 1 * delayExec;
		delayGiro += 1 * delayExec;
		delayBuraco += 1 * delayExec;
		tempoAtivar += 1 * delayExec;
		
		if (confuso){ // Durante o efeito do outro inimigo, nao acerta aeronave nem planeta, tem os mesmos efeitos do planeta
			tempoConfuso += 1 * delayExec;
			if (tempoConfuso >= 3){ // Acaba dps de tanto tempo
				confuso = false;
				tempoConfuso = 0;
			}
		}

        if (sendoSugado){
            if (transform.localScale.x > 0){  
                transform.localScale -= new Vector3(1*delayExec, 1*delayExec, 1*delayExec);
	        }
	        else{
	            Destroy (barraVida);
		        Destroy(gameObject);
	        }
        }
        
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
	/// Drops a barrier at most every 5 s.
	/// </summary>
	public void Atirar(){ // Atira
		
		if (delay >= 5){
			Instantiate (barreira, cano.position, cano.rotation); // Instancia o objeto
			delay = 0;
		}
	}

	public void RaioVisao(){ // Olha os objetos a sua frente, e reage dependendo do que aparecer

		hit = Physics2D.Raycast(cano.position, cano.right, 100f); // Raycast do cano
		if (hit.collider!=null){ // Se nao for nulo
			if (confuso==false){ // Normal
				if (hit.collider.gameObject.tag == "Aeronave"){ // Acertou a aeronave
					// Seeing the target resets the turn timer, which keeps the fast-turn windows
					// from opening while it stays in view.
					delayGiro = 0;
					alvo = hit.collider.gameObject; // Define
					naveObj = hit.collider.gameObject; // Define
					veloRot = 200; // Velocidade de rotacao
					Atirar (); // Funcao Atirar
					// Sets alvoPlaneta even for a ship, so the movement above switches to the
					// distance checks.
					PlanetaAlvo (); // Funcao
					
				} else if (hit.collider.gameObject.tag == "Planeta"){ // Acertou o planeta
					if(naveObj == null){ // Caso n tenha nave p alvo segue o planeta
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo ();
					} else { // Caso acerte o planeta mas tenha alvo desvia
						Desviar ();
					}
				} else { // Acertou outra coisa
					Desviar ();
				}
			} else { // Ataca outras naves
				if (hit.collider.gameObject.tag == "Inimigo"){ // Acertou um inimigo
					delayGiro = 0;
					alvo = hit.collider.gameObject; // Define
					naveObj = hit.collider.gameObject; // Define
					veloRot = 200; // Velocidade de rotacao
					Atirar (); // Funcao Atirar
					PlanetaAlvo (); // Funcao
					
				} else if (hit.collider.gameObject.tag == "Planeta"){ // Acertou o planeta
					if(naveObj == null){ // Caso n tenha nave p alvo segue o planeta
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo ();
					} else { // Caso acerte o planeta mas tenha alvo desvia
						Desviar ();
					}
				} else { // Acertou outra coisa
					Desviar ();
				}
			}
			
		} else { // Caso n acerte nada
			Desviar ();
		}
	}

	public void OnTriggerEnter2D(Collider2D coll) { // colisao c/ objetos
		
		if (coll.gameObject.tag == "Tiro1"){ // dps de colidir retira vida - planeta
			vida -=1;
		}
		
		if (coll.gameObject.tag == "Tiro2"){ // - laser
			vida -=1;
		}
		
		if (coll.gameObject.tag == "Tiro4"){ // - 2 tiros
			vida -=2;
		}
		
		if (coll.gameObject.tag == "Tiro7"){ // - 3 tiros
			vida -=3;
		}

		if (coll.gameObject.tag == "Tiro9"){ // - 5 tiros
			vida -=5;
		}
		
		if (coll.gameObject.tag == "TiroEmArea"){ // - 3 tiros
			vida -=3;
		}

		if (coll.gameObject.tag == "TiroEmArea2"){ // - 5 area
			vida -=5;
		}
		
		if (coll.gameObject.tag == "DanoExplosaoNave10"){ // - 50 explosaonave10
			vida -=50;
		}
		
		if (coll.gameObject.tag == "Tiro6"){ // confuso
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
	
	public void Desviar(){ // Desviar dos obstaculos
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

		if (alvo!=null){
			if (veloRot<1000){
				// After 2 s of the turn timer speed jumps to 0.7 and turning drops back to 25.
				if (delayGiro >= 2f){ // Retorna a velocidade normal dps de x segundos
					veloRot = 25;
					velocidade = 0.7f;
				} else {
					veloRot += (250f)*delayExec;
				}
			}
		}
		if (alvo == null){

			alvo = GameObject.FindWithTag("Planeta"); // Pega o planeta

		}
	}

	/// <summary>
	/// When a ship is known its distance is measured from alvo and the planet distance is set to 10
	/// so it never counts as close; otherwise the reverse.
	/// </summary>
	public void PlanetaAlvo(){ // Alvo Eh o Planeta

		alvoPlaneta = true;
		
		if (naveObj==null){
			posiInim = transform.position; 
			posiPlanet = alvo.transform.position;
			distPlaneta = Vector2.Distance(posiInim, posiPlanet); // Define a distancia do planeta
		} else
			distPlaneta = 10;
		
		if (naveObj!=null){
			posiInim = transform.position; 
			posiNave = alvo.transform.position; 
			distNave = Vector2.Distance(posiInim, posiNave); // Define a distancia da nave
		} else
			distNave = 10;


	}

	/// <summary>
	/// As in the other enemy, the first call only stores maximum health; example: 30 max and 15
	/// left gives 0.5.
	/// </summary>
	public void BarraDeVida(){ // Define o tamanho da barra de vida
		if (vidaMax == 0) { // Vida Maxima
			vidaMax = vida;
		} else { // Vida atual
			vidaAtu = vida;
			barra.transform.localScale = new Vector3 (vidaAtu / vidaMax, 1, 1);
			barraVida.transform.position = transform.position + new Vector3 (-0.25f, 0.5f, 0); // Na frente do obj
		}
	}
}
