/*
 * Runs one stage as a Unity component. Once the interface reports ready, Update calls Tempo, which
 * plays timed intro messages, spawns seven fixed enemy waves and declares victory after the last
 * one clears. Victory turns planet health, protection health and money into a score, keeps the
 * best score and a rating in PlayerPrefs, and opens a result panel; planet death opens a defeat
 * panel instead. OferecerAnuncio can pause play to offer a one-time ad reward. OnGUI draws the
 * HUD, side menu and panels from the shared flags, and the coroutines award points after the fade
 * and load the next scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Stage flow is kept as flags rather than one state value: intro while comecou and ganhou are
/// false, play while comecou is true, then either ganhou followed by mostrarPontos, or perdeu
/// followed by mostrarDerrota. OnGUI chooses what to draw from these flags on every call.
/// </summary>
public class Fase4 : MonoBehaviour {
	
	//-----Scripts
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// planeta1Script.vida drives four rules: at 0 or below the stage is lost, at 50 or below the
	/// ad offer opens, exactly 100 after victory unlocks the achievement, and it is one of the
	/// score factors.
	/// </summary>
	public Planeta1 planeta1Script;
	/// <summary>
	/// Only its vida is read, and only as a score factor.
	/// </summary>
	public Protecao protecaoScript;
	/// <summary>
	/// fadeIn is set to true right before each scene-change coroutine starts, and tempoFade is how
	/// long that coroutine waits before loading.
	/// </summary>
	public Fades fades;
	
	// -----Texturas
	public Texture fundoLevas;
	public Texture bordasBrncHor;
	public Texture bordasBrncVert;
	public Texture missaoCompleta;
	public Texture jogarNovamente;
	public Texture proximaFase;
	public Texture botaoPause;
	public Texture sairDaFase;
	public Texture mostrarMenu;
	public Texture esconderMenu;
	public Texture iconPlaneta;
	public Texture iconLevas;
	public Texture iconFundos;
	
	public GUIStyle estiloPontos;
	
	//------Variáveis de tempo
	public float tempo = 0;
	public float tempoLevas = 0;
	/// <summary>
	/// Seconds spent with no tracked enemy; reaching 3 allows the next wave, or victory after the
	/// seventh. Reset to 0 whenever a tracked enemy is destroyed and whenever a wave spawns.
	/// </summary>
	public float tempoSpawn = 0;
	/// <summary>
	/// Seconds since the planet reached 0 health; it schedules the defeat message and then the
	/// defeat panel.
	/// </summary>
	public float tempoPerdeu = 0;
	
	/// <summary>
	/// Waves spawned so far, 0 to 7, shown in the HUD as "n/7". Each wave's spawn block requires
	/// levas to equal the number of the wave before it, so waves can only come in order.
	/// </summary>
	public int levas = 0;
	/// <summary>
	/// Scratch copy of the stored Tripu value while a coroutine adds the stage reward to it.
	/// </summary>
	public int pontosTripu;
	
	//------Mensagens0
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Selects the full-width overlay in OnGUI: 1 to 5 draw msg1 to msg5, 6 draws missaoCompleta, 7
	/// draws msg6, and 0 draws nothing.
	/// </summary>
	public int msgs = 0;
	
	//------Booleanas
	public bool comecou = false;
	/// <summary>
	/// Tracks whether the menu's pause button has set Time.timeScale to 0, and picks which icon
	/// that button shows.
	/// </summary>
	public bool pause = false;
	public bool menuOn = false;
	/// <summary>
	/// Set by the first scene-change coroutine to run and never cleared here, so repeated clicks or
	/// repeated Escape reads cannot award the Tripu reward twice or start a second load.
	/// </summary>
	private bool trocandoFase = false;
	
	//------Prefabs
	public GameObject inimigo1, inimigo2, inimigo3;
	
	//------Booleanas de controle
	public bool leva1 = false;
	public bool leva2 = false;
	public bool leva3 = false;
	public bool leva4 = false;
	public bool leva5 = false;
	public bool leva6 = false;
	public bool leva7 = false;
	/// <summary>
	/// Set once the seventh wave has cleared. It stops the intro message logic and the ad offers,
	/// and it starts the scoring countdown.
	/// </summary>
	public bool ganhou = false;
	public bool perdeu = false;
	
	public bool existeInimigo = false;//Evitar várias aeronaves de uma vez
	/// <summary>
	/// One enemy found by the "Inimigo" tag, watched until it is destroyed; the flag above records
	/// that such an enemy is being tracked.
	/// </summary>
	public GameObject inimigoPresente;
	
	/// <summary>
	/// Set by every branch of the scoring code, so the score is computed exactly once. It also
	/// turns on the result panel and marks the exit and replay coroutines as reward-giving.
	/// </summary>
	public bool mostrarPontos = false;
	public bool mostrarDerrota = false;//Judiar mais um pouco do jogador ;)
	
	//------Current Score
	public int pontuacao;
	/// <summary>
	/// The best score stored before this run, read before any write so the comparisons are made
	/// against the old value.
	/// </summary>
	public int pontuacaoAnterior;
	
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;

	//------Mostrar anúncio
	public float tempoVerificar = 0;
	/// <summary>
	/// Seconds since an Aeronave was last seen, measured at 0.5 s granularity; the money offer
	/// needs at least 2.
	/// </summary>
	public float tempoTolerancia = 0;
	public GameObject naveEmCena;//Verificar se a aeronave já nã está na cena atual.
	/// <summary>
	/// mensagemAnuncio keeps the offer dialog on screen. viuAnuncio ends all offers for this run,
	/// whether the player declined or was paid. confirmar means the player accepted and the code is
	/// waiting for the stored MostrarAd value to change.
	/// </summary>
	public bool mensagemAnuncio = false;
	public bool viuAnuncio = false;
	public bool confirmar = false;
	public int recompensa = 0; //1 para dinheiro; 2 para planeta
	
	//------Mostrar Conquista
	public bool conquistaLiberada = false;
	
	void Start () {
		levas = 0;//Necessário para mostrar o contador de levas
		
		interfaceScript.selecaoEstrategia = true;//Liberar interface
	}
	
	/// <summary>
	/// Tempo and OferecerAnuncio wait for the interface to be ready. The achievement checks below
	/// run on every frame regardless of that.
	/// </summary>
	void Update () {
		if (interfaceScript.interfacePronta == true){
			Tempo();
			
			OferecerAnuncio();
		}
		
		// After victory the planet's health only has to equal exactly 100 on a single frame;
		// ganhou stays true, so this can still happen later while the result panel is open.
		if (ganhou == true && planeta1Script.vida == 100){
			conquistaLiberada = true;
		}
		
		//------Liberar Conquista
		if (ganhou == true && !PlayerPrefs.HasKey("Conquista04")){
			if(conquistaLiberada == true){
				print("Conquista liberada!");
				PlayerPrefs.SetInt("Conquistas", 4);
				PlayerPrefs.SetString("Conquista04", "Liberada");
			}
		}
	}
	
	/// <summary>
	/// Runs once per frame after the interface is ready, in this order: intro messages, enemy
	/// tracking, wave spawning, one-time scoring, then loss handling. Scoring and loss handling run
	/// outside the comecou block, so they keep working after play ends.
	/// </summary>
	public virtual void Tempo () {
		// A local constant that is always true, so every "== comecouTemp" test below is the same
		// as "== true".
		bool comecouTemp = true;//Para criar os primeiros inimigos apenas uma vez
		// Scaled deltaTime is 0 while Time.timeScale is 0, as during pause or the ad dialog, so
		// every timer in this class freezes then.
		tempo = tempo +1 * Time.deltaTime;//Atualiza o tempo
		
		if (ganhou == false){
			//------Mensagens
		   if (tempo >= 2 && tempo < 3){msgs = 1;}
		   if (tempo >= 5 && tempo < 6){msgs = 2;}
		   if (tempo >= 6 && tempo < 7){msgs = 3;}
		   if (tempo >= 7 && tempo < 8){msgs = 4;}
		   if (tempo >= 8 && tempo < 9){msgs = 5;}
		   if (tempo >= 9 && tempo < 10){
			comecou = true;//Inicia o jogo.
			msgs = 0;//Zera as mensagens (não há mensagens ativas)
			}
		}


		//------Após o nivel comecar
		if(comecou == true){
			tempoLevas = tempoLevas + 1 * Time.deltaTime;//Atualizar tempo de todas as levas

			// Set on every frame of play; victory and loss both clear it, which hides the
			// interface's basic buttons.
			interfaceScript.interfaceBasica = true;//Mostra botões e personagens.
		
			// Two-phase enemy tracking. With no tracked enemy, each frame adds to tempoSpawn and
			// searches by tag; a hit makes the next frame switch to watching that object. When the
			// watched object is destroyed, the timer resets and searching starts again. So
			// tempoSpawn reaches 3 only after 3 s in which no search found any object with the
			// "Inimigo" tag.
			if (existeInimigo == false){
				if (inimigoPresente == null){
					tempoSpawn = tempoSpawn + 1 * Time.deltaTime;
					
					inimigoPresente = GameObject.FindWithTag("Inimigo");

					// Victory needs the seventh wave already spawned and 3 s of empty searches.
					// Resetting tempo restarts the clock for the 3 s scoring delay, and clearing
					// comecou stops this whole block and the HUD.
					if (leva7 == comecouTemp && ganhou == false && tempoSpawn >= 3){
						msgs = 6;
						tempo = 0;
						
						ganhou = true;
	
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}
				else{existeInimigo = true;}
			}
			else {
				// A destroyed Unity object compares equal to null, so this branch runs on the
				// frame after the watched enemy dies. If other enemies remain, the next search
				// picks one of them up.
				if (inimigoPresente == null){
					tempoSpawn = 0;
					
					existeInimigo = false;
				}
			}
			
			
			//------Levas
			if (existeInimigo == false && levas == 0 && leva1 == false){
				Instantiate(inimigo1, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1f, 5.3f), Quaternion.identity);
				
				leva1 = true;
				levas = 1;
			}
			// Every later wave needs the previous wave's flag, the matching levas value, no
			// tracked enemy and 3 s of empty searches, and each resets tempoSpawn. Wave 2 has
			// seven ships: inimigo2 at x ±1 and ±2, inimigo1 at ±0.5 and inimigo3 at 0.
			if (existeInimigo == false && levas == 1 && leva1 == comecouTemp && leva2 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2f, 5.3f), Quaternion.identity);
				
				leva2 = true;
				levas = 2;
			}
			// Waves 3 and 4 are identical: nine ships from x -2 to 2 in 0.5 steps, with inimigo3
			// at ±1.5 and 0 and inimigo2 everywhere else.
			if (existeInimigo == false && levas == 2 && leva2 == comecouTemp && leva3 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2f, 5.3f), Quaternion.identity);
				
				leva3 = true;
				levas = 3;
			}
			if (existeInimigo == false && levas == 3 && leva3 == comecouTemp && leva4 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2f, 5.3f), Quaternion.identity);
				
				leva4 = true;
				levas = 4;
			}
			// Wave 5 also swaps the outer x ±2 ships to inimigo3, giving five inimigo3 and four
			// inimigo2.
			if (existeInimigo == false && levas == 4 && leva4 == comecouTemp && leva5 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				
				Instantiate(inimigo3, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-2f, 5.3f), Quaternion.identity);
				
				leva5 = true;
				levas = 5;
			}
			// Wave 6 keeps inimigo2 only at x ±1, giving seven inimigo3 out of nine.
			if (existeInimigo == false && levas == 5 && leva5 == comecouTemp && leva6 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				
				Instantiate(inimigo3, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-0.5f, 5.7f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-2f, 5.3f), Quaternion.identity);
				
				leva6 = true;
				levas = 6;
			}
			// Wave 7 is nine inimigo3, all at y 5.3. Setting levas to 7 and leva7 to true enables
			// the victory check above.
			if (existeInimigo == false && levas == 6 && leva6 == comecouTemp && leva7 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				
				Instantiate(inimigo3, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-0.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-1.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo3, new Vector2(-2f, 5.3f), Quaternion.identity);
				
				leva7 = true;
				levas = 7;
				
			}
		}
		
		//------Calcular pontos.
		if(ganhou == true && mostrarPontos == false && tempo >= 3){
			//------Salvar - Pontuacao Anterior
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase4");
			
			//------Calcular - Current Score
			msgs = 0;
			//Fator Vida
			pontuacao = pontuacao + planeta1Script.vida * 10;
			pontuacao = pontuacao + protecaoScript.vida * 10;
			//Fator Economia
			pontuacao = pontuacao + interfaceScript.dinheiroAtual * 10;

			//------Salvar - Atual Score.

			if (!PlayerPrefs.HasKey("PontosFase4")){
				PlayerPrefs.SetInt("PontosFase4", pontuacao);
			}
			else if (pontuacao > pontuacaoAnterior){
				PlayerPrefs.SetInt("PontosFase4", pontuacao);
			}
			
			// Thresholds: 3500 and up is Alta, 2000 to 3499 is Media, below 2000 is Baixa. An Alta
			// or Media rating is stored when there is no rating yet or when this run beats the
			// stored score.
			if (pontuacao >= 3500){
				if(!PlayerPrefs.HasKey("PontuacaoFase4")){
					PlayerPrefs.SetString("PontuacaoFase4", "Alta");
					mostrarPontos = true;
				}
				else if(pontuacao > pontuacaoAnterior){
					PlayerPrefs.SetString("PontuacaoFase4", "Alta");
					mostrarPontos = true;
				}
				else{mostrarPontos = true;}
			}
			
			if (pontuacao >= 2000 && pontuacao < 3500){
				if(!PlayerPrefs.HasKey("PontuacaoFase4")){
					PlayerPrefs.SetString("PontuacaoFase4", "Media");
					mostrarPontos = true;
				}
				else if(pontuacao > pontuacaoAnterior){
					PlayerPrefs.SetString("PontuacaoFase4", "Media");
					mostrarPontos = true;
				}
				else{mostrarPontos = true;}
			}
			
			// A low rating is written only when no rating exists, so it never replaces an earlier
			// one.
			if (pontuacao < 2000){
				if(!PlayerPrefs.HasKey("PontuacaoFase4")){
					PlayerPrefs.SetString("PontuacaoFase4", "Baixa");
					mostrarPontos = true;
				}
				else{mostrarPontos = true;}
			}
		}
		
		//------Caso o jogador perca, mostra a derrota.
		if (planeta1Script.vida <= 0){perdeu = true;}
		
		if (perdeu == true){
			comecou = false;
			interfaceScript.interfaceBasica = false;
			
			tempoPerdeu = tempoPerdeu + 1 * Time.deltaTime;
			
			// Loss timeline in scaled seconds: from 0 to 3 s nothing new is shown, from 3 to 6 s
			// msgs 7 shows the msg6 texture, and after 6 s the defeat panel opens.
			if (tempoPerdeu >= 3 && tempoPerdeu < 6){msgs = 7;}
			else if (tempoPerdeu > 6){
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}
	
	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event, so all drawing and button
	/// checks repeat and must be driven only by state. Every rectangle is a fraction of the screen
	/// size, which lets the layout scale with resolution.
	/// </summary>
	public virtual void OnGUI () {
		if (interfaceScript.interfacePronta == true){//Garantir que o texto não apareça antes da interface
		
		  if (comecou == true){//Aparece sempre que o jogo começa
			//------Mostrar dinheiro das tropas, planeta e número de levas.
			//------Mostrar moeda
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 6, Screen.height / 21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 6, Screen.height / 21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 6, Screen.height / 21), iconFundos);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit, true, 0);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit, true, 0);
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f,
			Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit, true, 0);
			
			// Each label is shifted right by W/13.9 (≈138 px at 1920), just past its icon, which
			// is W/15 (128 px) wide.
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, 
				Screen.width / 6, Screen.height / 21) , "" + planeta1Script.vida, interfaceScript.estiloMSG2);
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, 
				Screen.width / 6, Screen.height / 21) , "" + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
			GUI.Label (new Rect (Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, 
				Screen.width / 6, Screen.height / 21) , "" + levas + "/7", interfaceScript.estiloMSG2);
			
			//------Opções
			//---Ativar/Desativar Opções
			if(menuOn == true){
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0,
					Screen.width/ 12, Screen.height / 18), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0,
					1, Screen.height / 18), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width/ 12, Screen.height / 18,
					Screen.width/12, 1), bordasBrncHor);
				
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
					Screen.width/ 12, Screen.height / 18), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
					Screen.width/12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18,
					Screen.width/12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
					1, Screen.height / 18), bordasBrncVert);
				
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f,
					Screen.width/ 12, Screen.height / 18), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f,
					Screen.width/12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18,
					Screen.width/12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f,
					1, Screen.height / 18), bordasBrncVert);
				
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f,
					Screen.width/ 12, Screen.height / 26), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f,
					Screen.width/12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26,
					Screen.width/12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f,
					1, Screen.height / 26), bordasBrncVert);
				
				// Each control draws its texture first and then an empty-labelled button with the
				// same rect on top, so the button takes the click while the texture shows the
				// icon.
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0,
					Screen.width/ 12, Screen.height / 18), jogarNovamente);
				if (GUI.Button (new Rect(Screen.width - Screen.width / 12, 0,
					Screen.width/ 12, Screen.height / 18), "", interfaceScript.estiloMSG)) {
					// Time.timeScale is restored first because WaitForSeconds in the coroutine
					// counts scaled time and would never finish while it is 0.
					Time.timeScale = 1;
					fades.fadeIn = true;
					StartCoroutine(BotaoJogarNovamente());
				}
				
				// When paused, the same slot draws the proximaFase texture and works as resume;
				// both branches also answer Escape.
				if (pause == false){
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
						Screen.width/ 12, Screen.height / 18), botaoPause);
					// Escape is taken once per frame, by the first button that reads it, so one press acts once.
					if (GUI.Button (new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
						Screen.width/ 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado()) {
						// A time scale of 0 stops every deltaTime timer in Tempo and
						// OferecerAnuncio until resume.
						Time.timeScale = 0;
						pause = true;
					}
				}
				else{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
						Screen.width/ 12, Screen.height / 18), proximaFase);
					if (GUI.Button (new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f,
						Screen.width/ 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado()) {
						Time.timeScale = 1;
						pause = false;
					}
				}
				
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f,
					(Screen.width/ 12), Screen.height / 18), sairDaFase);
				// Leaving from the menu during play happens before mostrarPontos is set, so
				// BotaoSairFase gives no reward.
				if (GUI.Button (new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f,
					Screen.width/ 12, Screen.height / 18), "", interfaceScript.estiloMSG)) {
					Time.timeScale = 1;
					fades.fadeIn = true;
					StartCoroutine(BotaoSairFase());
				}
				
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f,
					Screen.width/ 12, Screen.height / 26), esconderMenu);
				if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f,
					Screen.width/ 12, Screen.height / 26), "", interfaceScript.estiloMSG)) {
					menuOn = false;
				}
			 }
			 else{
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0,
					Screen.width / 12, Screen.height / 26), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0,
					Screen.width / 12, Screen.height / 26), mostrarMenu);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0,
					1, Screen.height / 26), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26,
					Screen.width/12, 1), bordasBrncHor);
					
				// With the menu closed, Escape opens it. Because EscapePressionado stamps the
				// frame, later OnGUI calls in that same frame, which now take the open-menu
				// branch, do not also pause; pausing needs a second press.
				if(GUI.Button(new Rect(Screen.width - Screen.width / 12, 0,
					Screen.width/ 12, Screen.height / 26), "", interfaceScript.estiloMSG) || EscapePressionado()){
					menuOn = true;
				}
			 }
		  }
	
			//------Caso o jogador não tenha isso a capacidade de mostrar o texto no meio da tela
			if (msgs == 1){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),msg1);}
			if (msgs == 2){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),msg2);}
			if (msgs == 3){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),msg3);}
			if (msgs == 4){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),msg4);}
			if (msgs == 5){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),msg5);}
			if (msgs == 6){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),missaoCompleta);}
			if (msgs == 7){GUI.DrawTexture(new Rect(0,Screen.height/2 - Screen.height / 3,Screen.width,Screen.height / 2),msg6);}
		}
		
		//------Caso a missão seja completa, ativa o mostrador de pontos com as devidas opções.
		if(mostrarPontos == true){
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3,
			Screen.width / 2, Screen.height / 3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3,
			Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3,
			1, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3,
			Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3,
			1, Screen.height / 3), bordasBrncVert);
			
			// Three button frames sit on one row at y H/2 + H/9, each W/10 wide: replay at W/2 −
			// W/5, next stage at W/2 − W/20 and exit at W/2 + W/10. At 1920 px these give x 576,
			// 864 and 1152.
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9,
			1, Screen.height / 25), bordasBrncVert);

			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9,
			1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9,
			1, Screen.height / 25), bordasBrncVert);
			
			//------Comparar a pontuação final atual com a pontuação final anterior.
			//------Ponntuação Alta
			if (pontuacao >= 3500){
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8,
				Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			}
			//------Pontuação Média
			if (pontuacao >= 2000 && pontuacao < 3500){
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8,
				Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			}
			//------Pontuação Baixa
			if (pontuacao < 2000){
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8,
				Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			}
			//------Rotina de Pontuação
			GUI.Label (new Rect (Screen.width / 3, Screen.height / 2, 
				Screen.width / 3, Screen.height / 25) , "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			
			// Mirrors the coroutines: a Fase4Comp key means a later clear worth +1 Tripu, and its
			// absence means a first clear worth +3.
			if(PlayerPrefs.HasKey("Fase4Comp")){
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, 
				Screen.width / 3, Screen.height / 25) , "Recompensa: +1 TP", interfaceScript.estiloMSG);
			}
			else{
			GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, 
				Screen.width / 3, Screen.height / 25) , "Recompensa: +3 TP", interfaceScript.estiloMSG);
			}
			
			//------Caso o jogador queira jogar essa fase novamente.
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9,
			Screen.width / 15, Screen.height / 25), jogarNovamente);
			if (GUI.Button (new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//------Caso o jogador queira sair da fase
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9,
			Screen.width / 15, Screen.height / 25), sairDaFase);
			// Input.GetKeyDown stays true for every OnGUI call in the frame, so Escape can start
			// this coroutine several times; the trocandoFase guard lets only the first one
			// proceed.
			if (GUI.Button (new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) {
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			
			//------Caso o jogador queira ir para a próxima fase
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9,
			Screen.width / 15, Screen.height / 25), proximaFase);
			if (GUI.Button (new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		//------Caso o jogador perca, mostrar a derrota e opções.
		if(mostrarDerrota == true){
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5,
			Screen.width / 2, Screen.height / 5.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5,
			Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5,
			1, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f,
			Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5,
			1, Screen.height / 5.5f), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);

			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);
			
			
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, 
				Screen.width / 3, Screen.height / 25) , "Voce perdeu!", interfaceScript.estiloMSG);
			
			//------Caso o jogador queira jogar essa fase novamente.
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 15, Screen.height / 25), jogarNovamente);
			if (GUI.Button (new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//------Caso o jogador queira sair da fase
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 15, Screen.height / 25), sairDaFase);
			if (GUI.Button (new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) {
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		//------Caso o jogador esteja sofrendo com alguma ameaça, o jogo oferecerá um anúncio como recompensa  (idealmente irá mostrar que a ameaça é o que falta de dinheiro ou  vida do outro planeta)
		if (mensagemAnuncio == true){
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f,
			Screen.width / 2, (Screen.height / 4.5f)), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f,
			Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f,
			1, (Screen.height / 4.5f)), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + (Screen.height / 4.5f),
			Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f,
			1, (Screen.height / 4.5f)), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);

			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25,
			Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f,
			1, Screen.height / 25), bordasBrncVert);
			
			//------Se o dinheiro só estiver Zero a mais de dois segundos, ofereça dinheiro. Caso contrário, ofereça o planeta.
			
			 if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2){
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, 
				Screen.width / 2.05f, Screen.height / 9.5f) , "Voce nao tem mais tropas! Veja um anuncio para conseguir 80 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else{
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, 
				Screen.width / 2.05f, Screen.height / 9.5f) , "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}

			//------Caso o jogador queira prosseguir com o jogo (Aceitar a Recompensa)
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 15, Screen.height / 25), proximaFase);
			// Accepting resumes play and stores MostrarAd as 1. The reward is not given here;
			// OferecerAnuncio applies it later.
			if (GUI.Button (new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
				Time.timeScale = 1;
				
				PlayerPrefs.SetInt("MostrarAd", 1);
				
				confirmar = true;
				mensagemAnuncio = false;
			}
			
			//------Caso o jogador queira sair da fase (Recusar a Recompensa)
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 15, Screen.height / 25), sairDaFase);
			// Declining, by button or Escape, sets viuAnuncio to true, which ends all offers for
			// this run without any reward.
			if (GUI.Button (new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f,
			Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) {
				Time.timeScale = 1;
				
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	
	/// <summary>
	/// Frame number of the last Escape press taken; it starts at -1 so it matches no real frame.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true only for the first call in a frame where Escape went down. Every later call in
	/// that frame returns false, even though Input.GetKeyDown stays true for the whole frame.
	/// </summary>
	private bool EscapePressionado()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}

	//------Corotinas
	public virtual IEnumerator BotaoSairFase() {
		// Only the first of several queued starts gets past here; later ones stop at once.
		if (trocandoFase == true){yield break;}
		trocandoFase = true;
		if(mostrarPontos == true){
			if(PlayerPrefs.HasKey("Fase4Comp")){
				// Waits out the fade, then updates and saves PlayerPrefs before loading the scene,
				// so the reward is stored before the scene changes.
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				// A repeat clear adds 1 Tripu; the else branch below adds 3 and records Fase4Comp
				// so that later clears get the smaller amount.
				pontosTripu = pontosTripu + 1;
				
				PlayerPrefs.SetInt("Tripu" , pontosTripu);
				PlayerPrefs.Save();
				
				Application.LoadLevel("Mundo 1");
			}
			else{
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu = pontosTripu + 3;
				
				PlayerPrefs.SetInt("Tripu" , pontosTripu);
				PlayerPrefs.SetString("Fase4Comp", "Completa");
				PlayerPrefs.Save();
				
				Application.LoadLevel("Mundo 1");
			}
		}
		else{
			// Outside the result screen, from the menu or the defeat panel, leaving gives no
			// reward.
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}
	
	public virtual IEnumerator BotaoJogarNovamente() {
		if (trocandoFase == true){yield break;}
		trocandoFase = true;
		// Uses the same reward rules as BotaoSairFase, so replaying from the result panel still
		// collects the Tripu reward before the stage reloads.
		if(mostrarPontos == true){
			if(PlayerPrefs.HasKey("Fase4Comp")){
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu = pontosTripu + 1;
				
				PlayerPrefs.SetInt("Tripu" , pontosTripu);
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 4");
			}
			else{
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu = pontosTripu + 3;
				
				PlayerPrefs.SetInt("Tripu" , pontosTripu);
				PlayerPrefs.SetString("Fase4Comp", "Completa");
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 4");
			}
		}
		else{
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 4");
		}
	}
	
	public virtual IEnumerator BotaoProximaFase() {
		// This coroutine has no mostrarPontos check; in this class only the result panel's
		// next-stage button starts it, which always happens after a win.
		if (trocandoFase == true){yield break;}
		trocandoFase = true;
		if(PlayerPrefs.HasKey("Fase4Comp")){
			yield return new WaitForSeconds(fades.tempoFade);
				
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu = pontosTripu + 1;
				
			PlayerPrefs.SetInt("Tripu" , pontosTripu);
			PlayerPrefs.Save();
			
			Application.LoadLevel("Fase 5");
		}
		else{
			yield return new WaitForSeconds(fades.tempoFade);
				
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu = pontosTripu + 3;
			
			PlayerPrefs.SetInt("Tripu" , pontosTripu);
			PlayerPrefs.SetString("Fase4Comp", "Completa");
			PlayerPrefs.Save();
			
			Application.LoadLevel("Fase 5");
		}
	}
	
	//------Oferecer o anúncio
	public virtual void OferecerAnuncio () {
		// Offers and rewards run only during a run that is neither won nor lost, and stop for good
		// once viuAnuncio is set.
		if (perdeu == false && viuAnuncio == false && ganhou == false){
			tempoVerificar = tempoVerificar + 1 * Time.deltaTime;
			tempoTolerancia = tempoTolerancia + 1 * Time.deltaTime;//Utilizada para que a aeronave que acaba de spawnar não exiba a oferta
			
			// Polls the tag every 0.5 s. Seeing an Aeronave resets tempoTolerancia, so the money
			// offer waits 2 s after aircraft are last seen.
			if (tempoVerificar >= 0.5f){
				naveEmCena = GameObject.FindWithTag("Aeronave");
				
				if (naveEmCena != null){
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else{
					tempoVerificar = 0;
				}
			}
			
			// && binds tighter than ||, so this reads (money < 40 and tolerance ≥ 2) or planet ≤
			// 50. Example: planet at 45 triggers the offer even with plenty of money.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50){
				// Before acceptance, the game is paused and the dialog is shown on every frame the
				// condition holds.
				if (confirmar == false){
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				else if (PlayerPrefs.GetInt("MostrarAd") == 2){
					PlayerPrefs.SetInt("MostrarAd", 0);
					
					if (recompensa == 1){
						// The money reward adds 80 coins, the amount promised in the dialog text.
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 80;
					}
					else{
						// The planet reward sets health to 100 rather than adding to it.
						planeta1Script.vida = 100;
					}
					
					viuAnuncio = true;
				}
			}
		}
	}
	
	//------Main
	public virtual void Main () {
	}
}
