/*
 * Runs one level as a timed sequence: an intro of message overlays, seven spawned enemy waves,
 * then either a scored victory or a defeat screen, plus an offer of an ad-based reward while the
 * level is still undecided. Update advances the level through Tempo and OferecerAnuncio, but only
 * after the shared interface script reports interfacePronta. OnGUI reads the same flags (comecou,
 * msgs, mostrarPontos, mostrarDerrota, mensagemAnuncio) to decide what to draw, and turns button
 * clicks into pause changes or scene-changing coroutines. Progress is kept in PlayerPrefs: a best
 * score, a rating string, a completion marker and a running points total that the coroutines
 * increase before loading the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Fase11 : MonoBehaviour {
	
	//Scripts
	public InterfaceScript interfaceScript;
    public ValoresJogador valoresJogador;
    /// <summary>
    /// Its vida is read for the HUD, the defeat check, the ad trigger and the score, and it is set
    /// to 100 by the planet reward.
    /// </summary>
    public Planeta1 planeta1Script;
    /// <summary>
    /// Only its vida is read here, when the victory score is computed.
    /// </summary>
    public Protecao protecaoScript;
    /// <summary>
    /// Setting fadeIn starts a fade; tempoFade is how long each coroutine waits before it loads a
    /// scene.
    /// </summary>
    public Fades fades;
	
	//Texturas
	public Texture fundoLevas;
	public Texture bordasBrncHor; 
	public Texture bordasBrncVert;
	public Texture missaoCompleta;
	public Texture jogarNovamente; 
	/// <summary>
	/// Also used as the resume icon on the pause slot and as the accept icon on the ad panel.
	/// </summary>
	public Texture proximaFase;
	public Texture botaoPause; 
	public Texture sairDaFase;
	public Texture mostrarMenu;
	public Texture esconderMenu; 
	public Texture iconPlaneta;
	public Texture iconLevas; 
	public Texture iconFundos;
	public GUIStyle estiloPontos;
	
	//Floats
	public float tempo = 0;
	public float tempoLevas = 0; 
	/// <summary>
	/// Seconds with no tracked enemy. It restarts at 0 when a tracked enemy disappears and when a
	/// wave spawns, so each later wave and the victory need three enemy-free seconds.
	/// </summary>
	public float tempoSpawn = 0; 
	/// <summary>
	/// Seconds since perdeu became true; it paces the failure message and then the defeat panel.
	/// </summary>
	public float tempoPerdeu = 0;
	
	//Ints
	public int levas;
	/// <summary>
	/// Working copy of the PlayerPrefs "Tripu" total, which the coroutines read, increase and write
	/// back.
	/// </summary>
	public int pontosTripu;
	
	//Vector2
	public Vector2 posicEsquerda; 
	public Vector2 posicMeio;
	public Vector2 posicDireita;
	
	//Mensagens
	public Texture msg1; 
	public Texture msg2; 
	public Texture msg3; 
	public Texture msg4; 
	public Texture msg5; 
	public Texture msg6; 
	/// <summary>
	/// Selects the full-width overlay OnGUI draws: 0 draws none, 1 to 5 draw msg1 to msg5, 6 draws
	/// missaoCompleta and 7 draws the msg6 texture as the failure message.
	/// </summary>
	public int msgs = 0;
	
	//Bools
	public bool comecou;
	/// <summary>
	/// True while the menu has set timeScale to 0; it picks which of the pause and resume buttons
	/// is drawn in the shared slot.
	/// </summary>
	public bool pause;
	/// <summary>
	/// Whether the side menu is expanded; its show and hide buttons toggle it and Escape opens it.
	/// </summary>
	public bool menuOn;

	//Gameobject
	public GameObject inimigo1;
	
	//Bool leva
	public bool leva1; 
	/// <summary>
	/// Together with leva1, these flags become true once the matching wave has been spawned and are
	/// never reset here; leva7 being true is part of the victory test.
	/// </summary>
	public bool leva2; 
	public bool leva3; 
	public bool leva4; 
	public bool leva5; 
	public bool leva6; 
	public bool leva7; 
	
	//Bool resultado
	public bool ganhou; 
	/// <summary>
	/// Set once planet life reaches 0 or less and never cleared here; it stops the waves and the ad
	/// offer.
	/// </summary>
	public bool perdeu; 
	/// <summary>
	/// True while inimigoPresente holds an enemy found by tag. Only one enemy is tracked at a time;
	/// when it is destroyed, the next search picks up any other object still tagged "Inimigo".
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;
	/// <summary>
	/// Set once the victory score has been added and saved. It keeps the score from being added
	/// again, makes OnGUI draw the results panel and lets the coroutines hand out points.
	/// </summary>
	public bool mostrarPontos; 
	/// <summary>
	/// Set six seconds after defeat; OnGUI then draws the defeat panel.
	/// </summary>
	public bool mostrarDerrota;
	
	//Int pontos
	public int pontuacao;
	/// <summary>
	/// Previous best read from PlayerPrefs. When no best is stored it keeps its current value, and
	/// the rating update compares the new score against it.
	/// </summary>
	public int pontuacaoAnterior;
	/// <summary>
	/// Rating images drawn above the results panel for the low, medium and high score bands used in
	/// Tempo.
	/// </summary>
	public Texture pontuacaoBaixa; 
	public Texture pontuacaoMedia; 
	public Texture pontuacaoAlta; 
	
	//Bool anuncio
	public float tempoVerificar; 
	/// <summary>
	/// Seconds since the last half-second check that found an object tagged "Aeronave"; the
	/// low-money offer waits for it to reach 2. tempoVerificar above counts toward the next check.
	/// </summary>
	public float tempoTolerancia; 
	public GameObject naveEmCena;
	/// <summary>
	/// While true OnGUI draws the ad panel; the pending offer sets it each frame and either panel
	/// button clears it.
	/// </summary>
	public bool mensagemAnuncio;
	/// <summary>
	/// Once true, OferecerAnuncio skips all its checks for the rest of the level, whether the ad
	/// was declined or its reward was granted.
	/// </summary>
	public bool viuAnuncio;
	/// <summary>
	/// Set when the player accepts; from then on the offer no longer pauses and instead waits for
	/// MostrarAd to read 2.
	/// </summary>
	public bool confirmar;
	/// <summary>
	/// 1 means coins and 2 means planet life. OnGUI writes it while the panel is shown, and
	/// OferecerAnuncio reads it when the reward is granted.
	/// </summary>
	public int recompensa;
	
	//Start
	public void  Start (){
		//Atribui as posicoes das posicoes das naves de inimigo
		posicEsquerda = new Vector2(-3,5.3f);
		// Start only sets up data and turns on strategy selection; the level's timers stay idle
		// until the interface script reports interfacePronta.
		posicMeio = new Vector2(0,5.3f);
		posicDireita = new Vector2(3,5.3f);
		
		//Numero de grupos de naves atacantes
		levas= 0;
		
		//Seleciona a estrategia do jogador
		interfaceScript.selecaoEstrategia = true;
		
		
	}
	
	// Update is called once per frame
	public void  Update (){
		
		// interfacePronta gates both the level timeline and the ad offer, so time spent before it
		// is true never counts toward the intro messages.
		if (interfaceScript.interfacePronta){
			
			//Trata das animacoes e corrotinas
			Tempo();
			
			//Oferece opcao de anuncio
			OferecerAnuncio();
			
		}
		
		
		
	}
	
	//Função do Inimigo
	public void Tempo () {
	
		// encerrou is always true, so each leva == encerrou test below only asks whether the
		// previous wave has been spawned. tempo counts seconds of the level and, after victory,
		// the delay before scoring.
		bool encerrou = true;
		
		//Interface da Fase 11
		tempo += 1 * Time.deltaTime;
		
		
		// The intro runs only before victory, and each step fires while tempo is inside its
		// one-second window: msg1 stays up from 2 to 5 seconds and the waves begin at 9. The
		// ganhou guard matters because victory resets tempo to 0, which would otherwise replay the
		// intro.
		if (ganhou == false){
			
			if (tempo >= 2 && tempo < 3){
				msgs = 1; 
				}
	
			if (tempo >= 5 && tempo < 6){
				msgs = 2;
				}
			
			if (tempo >= 6 && tempo < 7){
				msgs = 3;
			}
			
			if (tempo >= 7 && tempo < 8){
				msgs = 4;
			}
	
			if (tempo >= 8 && tempo < 9){
				msgs = 5;
			}
	
			if (tempo >= 9 && tempo < 10){
				comecou = true;
				msgs= 0; 
			}
		}
		
		
		
		// While comecou is true the HUD stays on, and enemy tracking and wave spawning run every
		// frame.
		if (comecou == true){
			
			tempoLevas +=1 * Time.deltaTime;
			
			//Mostra a interface
            interfaceScript.interfaceBasica = true;

            //Condicao para detectar a existencia de inimigos na cena
            if (existeInimigo == false){
				
				//Condicao para detectar a existencia de inimigos na cena
				if (inimigoPresente == null){
				
					// Counts time only while nothing is tracked. FindWithTag then tries to pick up
					// any enemy in the scene, and the next frame turns a find into existeInimigo =
					// true.
					tempoSpawn += 1 * Time.deltaTime;
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					
					//Aqui indica que a missao foi completada
					if (leva7 == true){
						// Victory needs the seventh wave spawned and three seconds in which no
						// tagged enemy was found.
						if (ganhou == false){
							
							if (tempoSpawn >= 3){
								msgs = 6;//Missao Completa!
								// tempo restarts at 0, so the scoring block below waits three
								// seconds while missaoCompleta is shown.
								tempo = 0;
								ganhou = true; 
							    comecou = false;
								
								//Nao mostra a interface de jogo
								interfaceScript.interfaceBasica = false;
							}
						}
						
					}
				}
				
				else{
					// A found enemy is only promoted to tracked here, one frame after FindWithTag
					// returned it.
					existeInimigo = true;
				}
			}
			
			else if (inimigoPresente == null){
				// The tracked enemy was destroyed (Unity compares destroyed objects equal to
				// null). Restarting tempoSpawn makes the next wave, or the victory, wait three
				// seconds from this moment.
				tempoSpawn = 0;
				existeInimigo = false;
			}
		
		
			// Waves are only considered while no enemy is tracked. The blocks are plain ifs
			// checked in order, so several could run in one frame; setting tempoSpawn to 0 on each
			// spawn is what stops the following block from firing at once.
			if (existeInimigo == false){
			
			//Primeira leva
			if (levas == 0){
				if (leva1 == false){
				// The first wave appears on the first frame after comecou, with no three-second
				// wait.
				Instantiate(inimigo1, new Vector2(-3.2f,5.3f),Quaternion.identity);
				leva1 = true;
				levas = 1;
				}
			}	
			
			//Segunda leva
			if (levas == 1){
				if (leva1 == encerrou){
					if (leva2 == false){
						// Worked timing: if the lone first-wave enemy is destroyed at 20 seconds
						// and no other is found, tempoSpawn restarts then and this wave spawns at
						// about 23 seconds.
						if (tempoSpawn >= 3){
							tempoSpawn = 0;
							Instantiate(inimigo1, new Vector2(-3.2f,5.3f),Quaternion.identity);
							leva2 = true;
							levas = 2;
						}
					}
				}
			}							
			
			//Terceira Leva
			if (levas == 2){
				if (leva2 == encerrou){
					if (leva3 == false){
						if (tempoSpawn >= 3){
							tempoSpawn = 0;
							// Wave sizes run 1, 1, 2, 2, 3, 3, 4, so the seven waves bring 16
							// enemies in all.
							Instantiate(inimigo1, new Vector2(-2.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,4.3f),Quaternion.identity);
							leva3 = true;
							levas = 3;
						}
					}
				}
			}
			
			//Quarta leva
			if (levas == 3){
				if (leva3 == encerrou){
					if (leva4 == false){
						if (tempoSpawn >= 3){
							tempoSpawn = 0;
							Instantiate(inimigo1, new Vector2(-2.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,4.3f),Quaternion.identity);
							leva4 = true;
							levas = 4;
						}
					}
				}
			}

			//Quinta Leva
			if (levas == 4){
				if (leva4 == encerrou){
					if (leva5 == false){
						if (tempoSpawn >= 3){
							tempoSpawn = 0;
							Instantiate(inimigo1, new Vector2(-1.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,3.3f),Quaternion.identity);
							leva5 = true;
							levas = 5;
						}
					}
				}
			}
			
			//Sexta leva
			if (levas == 5){
				if (leva5 == encerrou){
					if (leva6 == false){
						if (tempoSpawn >= 3){
							tempoSpawn = 0;
							Instantiate(inimigo1, new Vector2(-1.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,3.3f),Quaternion.identity);
							leva6 = true;
							levas = 6;
						}
					}
				}
			}
			
			//Setima leva
			if (levas == 6){
				if (leva6 == encerrou){
					if (leva7 == false){
						if (tempoSpawn >= 3){
							tempoSpawn = 0;
							Instantiate(inimigo1, new Vector2(-1.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-2.2f,5.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,4.3f),Quaternion.identity);
							Instantiate(inimigo1, new Vector2(-3.2f,3.3f),Quaternion.identity);
							// No wave follows this one; from here the victory check above takes
							// over.
							leva7 = true;
							levas = 7;
						}
					}
				}
			}
			
			}
			
		}
		
		//Calcula e grava a pontuacao ao vencer a fase
		if (ganhou){
			
			// mostrarPontos doubles as a run-once flag: every rating branch below sets it, so the
			// score is added a single time.
			if (mostrarPontos == false){
				
				// tempo was reset at victory, so this waits for three seconds of missaoCompleta
				// before clearing the overlay.
				if (tempo >= 3){
					
					msgs = 0;
				
					//Modifica a variavel que armazena os pontos
					pontuacao += (planeta1Script.vida*10);
					pontuacao += (protecaoScript.vida*10);
					pontuacao += (interfaceScript.dinheiroAtual*10);
				
					//Verificando pontuacao
				
					//Verificando se a chave de pontuacao existe
					if (!PlayerPrefs.HasKey("PontosFase11")){
					//Caso nao exsita, grava o primeiro valor no lugar
					PlayerPrefs.SetInt("PontosFase11", pontuacao);
					}
				
					else{
						
						//Recebe o recorde anterior
						pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase11");
					
						// Only a strictly higher score replaces the stored best; a tie keeps the
						// old value.
						if (pontuacao > pontuacaoAnterior){
							PlayerPrefs.SetInt("PontosFase11", pontuacao);
						}
					
					}
					
					//Verifica qual classificacao esta na tela
					if (pontuacao >= 3500){
						// The rating string is written on the first completion, or when the new
						// score beats the previous best; in every case the results panel is
						// enabled.
						if (!PlayerPrefs.HasKey("PontuacaoFase11")){
							PlayerPrefs.SetString("PontuacaoFase11", "Alta"); 
							mostrarPontos = true;
						}
						else{
							if (pontuacao > pontuacaoAnterior){
								PlayerPrefs.SetString("PontuacaoFase11", "Alta"); 
								mostrarPontos = true;
							} 
							
							else{
								mostrarPontos = true;
							}
						}
					}
					
					// The bands are 3500 and above for Alta, 2000 to 3499 for Media and below 2000
					// for Baixa; OnGUI uses the same bands to pick the rating texture.
					if (pontuacao >= 2000 && pontuacao < 3500){
						if (!PlayerPrefs.HasKey("PontuacaoFase11")){
							PlayerPrefs.SetString("PontuacaoFase11", "Media");
							mostrarPontos = true;
						}
						else{
							if (pontuacao > pontuacaoAnterior){
								PlayerPrefs.SetString("PontuacaoFase11", "Media");
								mostrarPontos = true; 
							}  
							
							else{
								mostrarPontos = true;
							}
						}
					}
					
					if (pontuacao < 2000){
						// The low rating is stored only when no rating exists yet; a low score
						// never overwrites an earlier rating.
						if (!PlayerPrefs.HasKey("PontuacaoFase11")){
							PlayerPrefs.SetString("PontuacaoFase11", "Baixa");
							mostrarPontos = true; 
						}
						else{
							mostrarPontos = true; 
						}
					}
				}
			}
		}
		
		// Checked every frame Tempo runs, even before the waves start or after victory; perdeu is
		// never cleared, so defeat is final for this scene load.
		if (planeta1Script.vida <= 0 ){
			perdeu= true;
		}
		
		if (perdeu){
			
			//Encerra a fase
			comecou = false;
			
			//est. basico interface
			interfaceScript.interfaceBasica = false;
			
			//Usado para verificar tempo da tela de derrota
			tempoPerdeu += 1 * Time.deltaTime; 
			
			//Mostra na tela uma mensagem indicando que as missoes falharam
			if (tempoPerdeu >= 3 && tempoPerdeu < 6){
				// msgs 7 draws the msg6 texture, so the failure message shows from 3 to 6 seconds
				// after defeat.
				msgs = 7;
								
				
			}
			
			// After 6 seconds the overlay is cleared and OnGUI shows the defeat panel with its
			// replay and exit buttons.
			if (tempoPerdeu > 6){
				
				msgs= 0; 
				
				mostrarDerrota = true;
					
			}
		}
		
		
		
	}
	
	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event, so input checks here can see
	/// the same frame more than once; EscapePressionado limits Escape to one reaction per frame.
	/// The HUD, menu and overlays need interfacePronta, but the results, defeat and ad panels are
	/// drawn regardless.
	/// </summary>
	public void OnGUI (){
			
		//GUI
		if (interfaceScript.interfacePronta){
		
			// The HUD shows only while the waves run. Sizes are fractions of the screen, so each
			// top box is a sixth of the width and a 21st of the height.
			if (comecou){
			
				//Fundo Informacoes
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/2.1f,Screen.height/2 - Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
				// At 1200 pixels wide the three boxes start at about 29, 314 and 600 pixels.
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4.2f, Screen.height/2  - Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
				GUI.DrawTexture(new Rect(Screen.width/2 , Screen.height/2 - Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
			
				//Icones
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f , Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f , Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width/2 , Screen.height/2 - Screen.height/2.1f , Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
			
			
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f , Screen.width/15,Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4.2f, Screen.height/2  - Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width/2 , Screen.height/2 - Screen.height/2.1f , Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
			
			
				//Label
				GUI.Label(new Rect(Screen.width/2 - Screen.width/2.1f + Screen.width/13.9f, Screen.height/2 - Screen.height/2.1f , Screen.width/6,Screen.height/21),string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2 - Screen.width/4.2f + Screen.width/13.9f, Screen.height/2 - Screen.height/2.1f , Screen.width/6,Screen.height/21),string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				// levas counts waves already spawned, so the counter reads 1/7 as soon as the
				// first wave appears.
				GUI.Label(new Rect(Screen.width/2 + Screen.width/13.9f, Screen.height/2 - Screen.height/2.1f , Screen.width/6,Screen.height/21),string.Empty + levas + "/7", interfaceScript.estiloMSG2);
					
				//Usado para o pause / menu
			
				if (menuOn){
				
					//Desenha o fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/18), fundoLevas);
						
					//Desenha os icones das bordas
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, 1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/18, Screen.width/12, 1), bordasBrncHor);
				
					//Desenha o fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f , Screen.width/12, Screen.height/18), fundoLevas);
						
					//Desenha os icones das bordas
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f , Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, 1, Screen.height/18), bordasBrncVert);
			
					//Desenha o fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, Screen.width/12, Screen.height/18), fundoLevas);
						
					//Desenha os icones das bordas
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f , 1, Screen.height/18), bordasBrncVert);
			
					//Desenha o fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, Screen.width/12, Screen.height/26), fundoLevas);
						
					//Desenha os icones das bordas
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f + Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, 1, Screen.height/26), bordasBrncVert);
				
					//Desenha o botao jogar novamente
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , Screen.width/12, Screen.height/18), jogarNovamente);
				
					// Each menu button is an invisible GUI.Button with empty text and
					// interfaceScript.estiloMSG, laid over the texture drawn just before it.
					if (GUI.Button(new Rect(Screen.width - Screen.width/12 , 0 , Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG)){
						// timeScale goes back to 1 before the coroutine starts because
						// WaitForSeconds counts scaled time and would not finish while paused.
						Time.timeScale = 1;
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
					
					// One slot switches between pause and resume; Escape, through
					// EscapePressionado, also triggers whichever of the two is shown.
					if (pause == false){
					
						//Desenha o botao pause
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), botaoPause);
						
						if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()){
							// timeScale 0 makes Time.deltaTime 0, so the timers in Tempo and
							// OferecerAnuncio stop, while Update and OnGUI keep running.
							Time.timeScale = 0;
							pause = true;
						}
					}
					
					else{
						
						//Desenha o botao de dar play
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), proximaFase);
						
						if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2  - Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()){
							// Restores normal speed. This button, the ad panel and the menu's
							// restart and exit buttons set timeScale back to 1.
							Time.timeScale = 1;
							pause = false;
						}
						
					}
					
					//Desenha o botao sair da fase
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, Screen.width/12, Screen.height/18), sairDaFase);
						
					if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG)){
						Time.timeScale = 1;
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					
					//Desenha o botao para esconder o menu
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, Screen.width/12, Screen.height/26), esconderMenu);
						
					// Hiding the menu leaves pause and timeScale as they are.
					if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG)){
						menuOn = false; 
					}
			
				}
			
				//Menu desligado
				else{
				
					//Desenha o fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/26), fundoLevas);
					// The collapsed menu is a single button in the top right corner, a twelfth of
					// the width by a 26th of the height.
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/26), mostrarMenu);
				
					//Desenha os icones das bordas
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, 1, Screen.height/26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					
					//Desenhar o botao com icone para mostrar o menu!
					if (GUI.Button(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()){
						// Escape opens the menu here. EscapePressionado has then used up this
						// frame's press, so the pause button drawn in a later OnGUI call of the
						// same frame does not also fire.
						menuOn = true; 
					}
				}
			
			}
		
			//Mensagens
			if (msgs == 1){
				// Each overlay covers the full width and half the height, starting a sixth of the
				// height from the top.
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), msg1);
			}
			if (msgs == 2){
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), msg2);
			}
			if (msgs == 3){
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), msg3);
			}
			if (msgs == 4){
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), msg4);
			}
			if (msgs == 5){
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), msg5);
			}
			if (msgs == 6){
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), missaoCompleta);
			}
			if (msgs == 7){
				GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height/3,Screen.width,Screen.height/2), msg6);
			}
	}	//Final da variavel if interface pronta
		
	// The results panel does not depend on interfacePronta and stays up until a button starts a
	// scene change.
	if (mostrarPontos){
			
		// The panel spans the middle half of the width and the middle third of the height; its
		// borders are 1-pixel strips drawn along the edges.
		GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/3 , Screen.width/2, Screen.height/3), fundoLevas);
		
		//Desenha as bordas
		//Superior
		GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/3 , Screen.width/2, 1), bordasBrncHor);
		//Esquerda
		GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/3 , 1, Screen.height/3), bordasBrncVert);
		//Inferior
		GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/3 + Screen.height/3, Screen.width/2, 1), bordasBrncHor);
		//Direita
		GUI.DrawTexture(new Rect(Screen.width /4 + Screen.width/2 , Screen.height/3 , 1, Screen.height/3), bordasBrncVert);
		
		//Desenha os fundos dos botoes
		//Botao1
		//Superior
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
		//Esquerda
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/2 + Screen.height/9  , 1,  Screen.height/25), bordasBrncVert);
		//Inferior
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10,  1), bordasBrncHor);
		//Direita
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5  + Screen.width/10 - 1, Screen.height/2 + Screen.height/9 , 1,  Screen.height/25), bordasBrncVert);
		
		//Botao2
		//Superior
		GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
		//Esquerda
		GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/2 + Screen.height/9  , 1,  Screen.height/25), bordasBrncVert);
		//Inferior
		GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10,  1), bordasBrncHor);
		//Direita
		GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9 , 1,  Screen.height/25), bordasBrncVert);
		
		//Botao3
		//Superior
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
		//Esquerda
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/20, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
		//Inferior
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/20, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
		//Direita
		GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/20 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9 , 1,  Screen.height/25), bordasBrncVert);
					
		// The rating texture uses the same bands as the saved rating string, but it follows this
		// run's score even when the stored string was kept.
		if (pontuacao >= 3500){
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/8 , Screen.width/2, Screen.height/3), pontuacaoAlta);
		}
		
		if (pontuacao >= 2000 && pontuacao < 3500){
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/8 , Screen.width/2, Screen.height/3), pontuacaoMedia);
		}
		
		if (pontuacao < 2000){
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/8 , Screen.width/2, Screen.height/3), pontuacaoBaixa);
		}
		
		//Label com a pontuacao
		GUI.Label(new Rect(Screen.width /3 , Screen.height/2 , Screen.width/3, Screen.height/25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
		
		//Verifica se a fase ja foi completada anteriormente
		if (PlayerPrefs.HasKey("Fase11Comp")){
			// The reward text follows the coroutines' rule: +1 if Fase11Comp is already stored, +3
			// on the first completion, which is when a coroutine writes that key.
			GUI.Label(new Rect(Screen.width /3 , Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);	
		}
		else{
			GUI.Label(new Rect(Screen.width /3 , Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
		}
			
		//Desenha os icones dos botoes
		//Jogar Novamente
		GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), jogarNovamente);
			
		// Button areas run from 30 to 40 percent of the width for replay, 45 to 55 for the next
		// level and 60 to 70 for exit.
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG)){
			fades.fadeIn = true;
			StartCoroutine(BotaoJogarNovamente());
		}
			
		//Sair da Fase
		GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), sairDaFase);
			
		// Escape also leaves the level from this panel.
		if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()){
			fades.fadeIn = true;
			StartCoroutine(BotaoSairFase());
		}
			
		//Passar de Fase
		GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/28, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), proximaFase);
			
		// This is the only place that starts BotaoProximaFase, so the next level opens from here
		// only after victory.
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG)){
			fades.fadeIn = true;
			StartCoroutine(BotaoProximaFase());
		}
		
	}
	
	// Both buttons reuse the coroutines, which award points only when mostrarPontos is set.
	if (mostrarDerrota){
			
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/5, Screen.width/2, Screen.height/5.5f), fundoLevas);
			
			//Desenha as bordas
			//Superior
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/5, Screen.width/2, 1), bordasBrncHor);
			//Esquerda
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			//Inferior
			GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor);
			//Direita
			GUI.DrawTexture(new Rect(Screen.width /4 + Screen.width/2 , Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			
			//Desenha os fundos dos botoes
			//Botao1
			//Superior
			GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			//Esquerda
			GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f  , 1,  Screen.height/25), bordasBrncVert);
			//Inferior
			GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10,  1), bordasBrncHor);
			//Direita
			GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5  + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f , 1,  Screen.height/25), bordasBrncVert);
		
			//Botao2
			//Superior
			GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			//Esquerda
			GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f  , 1,  Screen.height/25), bordasBrncVert);
			//Inferior
			GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10,  1), bordasBrncHor);
			//Direita
			GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f , 1,  Screen.height/25), bordasBrncVert);
			
			//Label de derrota
			GUI.Label(new Rect(Screen.width /2 - Screen.width/7.5f , Screen.height/2 , Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
		
			//Desenha os icones dos botoes
			//Jogar Novamente
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), jogarNovamente);
			
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG)){
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//Sair da Fase
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
			
			if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape)){
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
			
			
		//Anuncio
		if (mensagemAnuncio){
				
				//Desenha o fundo preto
				GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/6.2f, Screen.width/2, Screen.height/4.5f), fundoLevas);
				
				//Desenha as bordas
				//Superior
				GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/6.2f , Screen.width/2, 1), bordasBrncHor);
				//Esquerda
				GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/6.2f , 1, Screen.height/4.5f), bordasBrncVert);
				//Inferior
				GUI.DrawTexture(new Rect(Screen.width /4 , Screen.height/4 + Screen.height/6.2f + Screen.height/4.5f, Screen.width/2, 1), bordasBrncHor);
				//Direita
				GUI.DrawTexture(new Rect(Screen.width /4 + Screen.width/2 , Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
				
				//Desenha os fundos dos botoes
				//Botao1
				//Superior
				GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
				//Esquerda
				GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f  , 1,  Screen.height/25), bordasBrncVert);
				//Inferior
				GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10,  1), bordasBrncHor);
				//Direita
				GUI.DrawTexture(new Rect(Screen.width /2 - Screen.width/5  + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f , 1,  Screen.height/25), bordasBrncVert);
			
				//Botao2
				//Superior
				GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
				//Esquerda
				GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f  , 1,  Screen.height/25), bordasBrncVert);
				//Inferior
				GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10,  1), bordasBrncHor);
				//Direita
				GUI.DrawTexture(new Rect(Screen.width /2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f , 1,  Screen.height/25), bordasBrncVert);
				
				//Verifica se deve mostrar uma mensagem de aviso pra tropas ou planeta
				if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2){
					// recompensa is rewritten on every OnGUI call while the panel is visible,
					// using the low-money half of the offer test; when both money and planet are
					// low, the coin text and reward win.
					GUI.Label(new Rect(Screen.width /3.9f, Screen.height/4 + Screen.height/5.3f , Screen.width/2.05f, Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 160 moedas.", interfaceScript.estiloUI);
					recompensa= 1;
				}
				else{
					GUI.Label(new Rect(Screen.width /3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
					recompensa = 2;
				}
			
				//Desenha os icones dos botoes
				//Continuar
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
				
				// Accepting writes MostrarAd = 1 and sets confirmar; the reward then waits in
				// OferecerAnuncio for that key to read 2.
				if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG)){
					Time.timeScale = 1;
					PlayerPrefs.SetInt("MostrarAd",1);
					confirmar = true; 
					mensagemAnuncio = false;
				}
				
				//Recusar o anuncio
				GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
				
				if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape)){
					Time.timeScale = 1;
					// Declining sets viuAnuncio, which ends all further offers in this level.
					viuAnuncio = true;
					mensagemAnuncio = false;
				}
			}				
	}
	
	/// <summary>
	/// Frame number of the last Escape press that was reported; -1 never equals Time.frameCount, so
	/// the first press always counts.
	/// </summary>
	private int quadroEscape = -1;

	private bool EscapePressionado()
	{
		// Returns true for at most one caller per frame. Input.GetKeyDown stays true for the whole
		// frame, so the first call records the frame and later calls in that frame get false.
		if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Goes to the world scene after the fade. When the results panel is up it first awards points:
	/// +1 to Tripu if Fase11Comp is stored, otherwise +3 plus the Fase11Comp marker, then saves.
	/// </summary>
	public IEnumerator BotaoSairFase (){
		if (mostrarPontos){
				if (PlayerPrefs.HasKey("Fase11Comp")){
				yield return new WaitForSeconds(fades.tempoFade);
				// GetInt returns 0 when Tripu is missing, so the first award starts from 0; for
				// example, a stored 10 becomes 13 on the first completion and 14 on a later one.
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu +=1; 
				PlayerPrefs.SetInt("Tripu",pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
			else{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu +=3; 
				PlayerPrefs.SetInt("Tripu",pontosTripu);
				// Writing the marker turns every later award for this level into +1.
				PlayerPrefs.SetString("Fase11Comp","Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
		}
		else{
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");	
		}
	}
	
	/// <summary>
	/// Applies the same reward rules as BotaoSairFase but reloads this level.
	/// </summary>
	public IEnumerator BotaoJogarNovamente (){
		if (mostrarPontos){
			if (PlayerPrefs.HasKey("Fase11Comp")){
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu +=1; 
					PlayerPrefs.SetInt("Tripu",pontosTripu);
					PlayerPrefs.Save();
					Application.LoadLevel("Fase 11");
			}
			else{
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu +=3; 
					PlayerPrefs.SetInt("Tripu",pontosTripu);
					PlayerPrefs.SetString("Fase11Comp","Completa");
					PlayerPrefs.Save();
					Application.LoadLevel("Fase 11");
			}
		}
		else{
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 11");
		}
	}
	
	/// <summary>
	/// Awards points without checking mostrarPontos; it is only started from the results panel.
	/// </summary>
	public IEnumerator BotaoProximaFase (){
		if (PlayerPrefs.HasKey("Fase11Comp")){
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu +=1; 
					PlayerPrefs.SetInt("Tripu",pontosTripu);
					PlayerPrefs.Save();
					Application.LoadLevel("Fase 12");
			}
			else{
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu +=3; 
					PlayerPrefs.SetInt("Tripu",pontosTripu);
					PlayerPrefs.SetString("Fase11Comp","Completa");
					PlayerPrefs.Save();
					Application.LoadLevel("Fase 12");
			}
	}
	
	
	/// <summary>
	/// Offers an ad only while the level is still undecided and no offer has been settled.
	/// </summary>
	public void OferecerAnuncio (){
		
		if (perdeu == false && viuAnuncio == false && ganhou == false){
			
			//Timer de tolerancia
			tempoVerificar += 1 * Time.deltaTime; 
			tempoTolerancia += 1 * Time.deltaTime;
			
			// The tag search runs at most every half second, and finding an Aeronave restarts the
			// tolerance. Low money therefore triggers only after about two seconds of checks that
			// found none, such as failed checks at 0.5, 1.0, 1.5 and 2.0 seconds.
			if(tempoVerificar >= 0.5f){
		
				naveEmCena = GameObject.FindWithTag("Aeronave");
			
			    if (naveEmCena != null){
					tempoTolerancia = 0;
					tempoVerificar = 0;
			    }
				else{
					tempoVerificar = 0;
				}
			}
			
			// && binds tighter than ||, so the offer fires either on low money with the tolerance
			// passed or on planet life of 50 or below.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50){	
			
				if (confirmar == false){
					// Pausing on every frame keeps the game frozen until a panel button restores
					// timeScale.
					Time.timeScale = 0;
					mensagemAnuncio= true;
				}
				else{
					// After accepting, nothing happens until MostrarAd reads 2; this class itself
					// writes only 1 and 0 to that key. The reward is granted only on a frame where
					// the trigger test above still holds.
					if (PlayerPrefs.GetInt("MostrarAd") == 2){						
						PlayerPrefs.SetInt("MostrarAd",0);
						if (recompensa == 1){
							// recompensa 1 adds 160 coins; any other value refills planet life to
							// 100.
							interfaceScript.dinheiroAtual += 160; 
						}
						else{
							planeta1Script.vida = 100;
						}
						viuAnuncio = true;
					}	
				}

			}
		}
	}
	
}
