/*
 * Runs one stage: a timed intro, seven enemy waves spawned one after another, a score screen on
 * victory, a loss sequence, and a prompt that pauses play to offer an ad. Update does nothing
 * until interfaceScript.interfacePronta is true; it then calls Tempo, which advances timers and
 * sets flags, and then OferecerAnuncio, which may freeze time. OnGUI reads those same flags (msgs,
 * comecou, menuOn, mostrarPontos, mostrarDerrota, mensagemAnuncio) to choose what to draw. Its
 * buttons start coroutines that wait for the fade, add points to PlayerPrefs and load another
 * scene. saindoDaFase lets only the first such coroutine run, and the PlayerPrefs keys are the
 * only state that outlives the scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase7 : MonoBehaviour {

	/// <summary>
	/// Supplies the interfacePronta gate, the interfaceBasica switch, the money counter
	/// dinheiroAtual, the moeda icon and the GUI styles used for every label and invisible button.
	/// </summary>
	public InterfaceScript interfaceScript;												//acessando o script interface

	public ValoresJogador valoresJogador;												//acessando o outro script do jogador
	
	/// <summary>
	/// Its vida is used in four places: it adds to the score, ends the stage at 0 or below,
	/// triggers the ad offer at 50 or below, and is set back to 100 by the planet reward.
	/// </summary>
	public Planeta1 planeta1Script;														//acessando o script do Planeta 1

	/// <summary>
	/// Only its vida is read, and only when the final score is computed.
	/// </summary>
	public Protecao protecaoScript;														//acessando o script da protecao
	
	/// <summary>
	/// fadeIn is set true before every scene change, and tempoFade is how long each coroutine waits
	/// before it loads the next scene.
	/// </summary>
	public Fades fades;
	
	public Texture fundoLevas;
	/// <summary>
	/// These are stretched into 1-pixel-thick lines to draw the borders of every panel and button.
	/// </summary>
	public Texture bordasBrncHor;														//bordas mais claras
	public Texture bordasBrncVert;
	
	/// <summary>
	/// Drawn full-width by OnGUI according to msgs, or as button faces on the menu and result
	/// panels.
	/// </summary>
	public Texture missaoCompleta;														//Imagens das mensagens
	public Texture jogarNovamente;
	public Texture proximaFase;
	public Texture botaoPause;
	public Texture sairDaFase;
	public Texture mostrarMenu;
	public Texture esconderMenu;
	public Texture iconPlaneta;
	public Texture iconLevas;
	public Texture iconFundos;
	
	public GUIStyle estiloPontos;													//GuiStyle a ser utilizado para exibir mensagens em GUI
		
	/// <summary>
	/// Counts seconds once the interface is ready and drives the intro messages. It is reset to 0
	/// on victory, so it then measures the delay before the score panel.
	/// </summary>
	public float tempo;																//Variaveis de tempo
	/// <summary>
	/// Accumulates only while comecou is true.
	/// </summary>
	public float tempoLevas;
	/// <summary>
	/// Counts seconds while no tagged enemy is being tracked. Every wave after the first, and the
	/// victory check, wait until it reaches 3. It is zeroed when the tracked enemy disappears and
	/// whenever a wave spawns.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since the loss; it paces the defeat message and the defeat panel.
	/// </summary>
	public float tempoPerdeu;

	/// <summary>
	/// Number of waves spawned so far, from 0 to 7. The HUD shows it as "levas/7".
	/// </summary>
	public int levas;
	/// <summary>
	/// Working copy of the PlayerPrefs value "Tripu". The coroutines read it, add the reward and
	/// write it back.
	/// </summary>
	public int pontosTripu;																//Variaveis para lidar com o sistema de tropecoins

	public Texture msg1;																//imagens das mensagens
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Picks the banner to draw: 0 is none, 1 to 5 are msg1 to msg5, 6 is missaoCompleta and 7 is
	/// msg6, which is shown on a loss.
	/// </summary>
	public int msgs;																	//numero da imagem a ser mostrada

	/// <summary>
	/// Set once the intro timeline ends. It enables the HUD, the menu and wave spawning, and is
	/// cleared again on victory or loss.
	/// </summary>
	public bool comecou;
	/// <summary>
	/// Tracks whether the menu's pause button has set Time.timeScale to 0, so the same slot can act
	/// as unpause.
	/// </summary>
	public bool pause;
	public bool menuOn;

	/// <summary>
	/// Prefabs that each wave instantiates in fixed positions.
	/// </summary>
	public GameObject inimigo1;
	public GameObject inimigo2;
	/// <summary>
	/// One flag per wave, set when that wave spawns. Each wave's condition requires the previous
	/// flag, and leva7 being set is what allows the victory check.
	/// </summary>
	public bool leva1;
	public bool leva2;
	public bool leva3;
	public bool leva4;
	public bool leva5;
	public bool leva6;
	public bool leva7;
	public bool leva8;
	public bool leva9;
	public bool leva10;

	/// <summary>
	/// Once set, the intro timeline stops and, after 3 more seconds of tempo, the score is
	/// computed.
	/// </summary>
	public bool ganhou;
	public bool perdeu;
	
	/// <summary>
	/// The pair tracks one enemy found by the "Inimigo" tag. Unity's overloaded null test makes
	/// !inimigoPresente true after that object is destroyed, and that is how the end of a wave is
	/// detected.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;

	/// <summary>
	/// Shows the victory panel. The exit and restart coroutines also read it to decide whether to
	/// award points.
	/// </summary>
	public bool mostrarPontos;
	public bool mostrarDerrota;

	/// <summary>
	/// The final score, built from planet life, protection life and money. pontuacaoAnterior holds
	/// the best score saved under "PontosFase7".
	/// </summary>
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;

	/// <summary>
	/// tempoVerificar spaces the searches for an "Aeronave" object 0.5 s apart. tempoTolerancia
	/// counts time since the last search that found one.
	/// </summary>
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// mensagemAnuncio shows the ad prompt. viuAnuncio ends all further offers for this stage.
	/// confirmar records that the player accepted and the code is now waiting for the result.
	/// </summary>
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;

	/// <summary>
	/// 1 means the reward is 120 coins and 2 means the planet is restored to full. OnGUI sets it
	/// each pass while the prompt is visible.
	/// </summary>
	public int recompensa;

	/// <summary>
	/// Set by the first coroutine that starts leaving the scene. Every later call returns at once,
	/// which matters because OnGUI can report the same click or Escape key on several passes in one
	/// frame.
	/// </summary>
	private bool saindoDaFase;

	// Use this for initialization
	public virtual void Start () {
		// Wave counting starts from zero each time the scene loads.
		levas = 0;
		// Written on interfaceScript at scene start. Its effect is handled by that script.
		interfaceScript.selecaoEstrategia = true;
	}
	
	// Update is called once per frame
	public virtual void Update () {	

		// Nothing in the stage advances until the interface reports ready. Tempo runs before
		// OferecerAnuncio, so the ad check sees the flags this frame has just updated.
		if (interfaceScript.interfacePronta == true)
		{		
			Tempo();
			OferecerAnuncio();
		}
	}

	/// <summary>
	/// Steps the stage state machine once per frame: intro banners, then wave spawning, victory
	/// detection, one-time scoring, and the loss sequence. All timers use Time.deltaTime, so they
	/// stop while Time.timeScale is 0.
	/// </summary>
	public virtual void Tempo()
	{
		// A constant true that is compared against leva7 below.
		bool b = true;
		tempo += 1*Time.deltaTime;
		
		// Each banner number is set only inside its own one-second window, and nothing clears it
		// in the gaps. For example, msgs becomes 1 at 2 s and stays 1 until 5 s, when it becomes
		// 2.
		if(ganhou == false)
		{
			if(tempo >= 2 && tempo < 3)
				msgs = 1;
			if(tempo >= 5 && tempo < 6)
				msgs = 2;
			if(tempo >= 6 && tempo < 7)
				msgs = 3;
			if(tempo >= 7 && tempo < 8)
				msgs = 4;
			if(tempo >= 8 && tempo < 9)
				msgs = 5;
			// Between 9 and 10 s the intro ends. After 10 s no branch matches, so comecou stays
			// true.
			if(tempo >= 9 && tempo < 10)
			{
				
				comecou = true;
				msgs = 0;
			}
		}
		
		if(comecou == true)
		{
			tempoLevas += 1*Time.deltaTime;
			interfaceScript.interfaceBasica = true; //Operando interface basica (com pause, por exemplo)
			
			// While nothing is tracked, the code searches by tag each frame and counts the empty
			// time. A found enemy is recorded as existeInimigo on the next frame through the else
			// branch.
			if(existeInimigo == false && !inimigoPresente)
			{
				tempoSpawn += 1*Time.deltaTime;
				inimigoPresente = GameObject.FindWithTag("Inimigo");
				
				// Victory: the last wave has spawned and no tagged enemy has been tracked for 3 s.
				if(leva7 == b && ganhou == false && tempoSpawn >= 3)
				{
					msgs = 6;
					// Zeroing tempo makes the score block below wait another 3 s after the win
					// banner appears.
					tempo = 0;
					ganhou = true;
					comecou = false;
					interfaceScript.interfaceBasica = false;
				}
			}
			else
			{
				// When the tracked enemy is gone, the countdown restarts. The next frame searches
				// again, so a wave ends only when no object tagged "Inimigo" is found.
				if(!inimigoPresente)//Quando o inimigo for destruido...
				{
					tempoSpawn = 0;
					existeInimigo = false;
				}
				else
				{
					existeInimigo = true;
				}
			}
			
			// The first wave needs no 3-second wait and spawns on the first frame after the intro
			// ends.
			if (existeInimigo == false && levas == 0 && leva1 == false)
			{
				Instantiate(inimigo1, new Vector2(3.2f,-4.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-5.3f), Quaternion.identity);				
				Instantiate(inimigo1, new Vector2(2.2f,-5.3f), Quaternion.identity);
												
				leva1 = true;
				levas = 1;
			}
			// Each later wave also needs the previous wave's flag and count. Zeroing tempoSpawn
			// inside the block stops the next wave's condition from also passing in the same
			// frame.
			if (existeInimigo == false && levas == 1 && leva1 == true && leva2 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				// Wave sizes grow from 3 to 4, 5, 5, 6, 6 and 8 enemies. The positions lie along
				// the column x = 3.2 and the row y = -5.3.
				Instantiate(inimigo1, new Vector2(3.2f,-3.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-4.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(2.7f,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f,-5.3f), Quaternion.identity);
												
				leva2 = true;
				levas = 2;
			}
			if (existeInimigo == false && levas == 2 && leva2 == true && leva3 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(3.2f,-3.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-4.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-5.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(2.2f,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.2f,-5.3f), Quaternion.identity);
				
				leva3 = true;
				levas = 3;
			}
			if (existeInimigo == false && levas == 3 && leva3 == true && leva4 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,-3.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-4.3f), Quaternion.identity);				
				Instantiate(inimigo1, new Vector2(3.2f,-5.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(2.2f,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.2f,-5.3f), Quaternion.identity);
				
				leva4 = true;
				levas = 4;
			}
			if (existeInimigo == false && levas == 4 && leva4 == true && leva5 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,-2.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-3.8f), Quaternion.identity);				
				Instantiate(inimigo1, new Vector2(3.2f,-4.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.7f,-5.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(1.7f,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.7f,-5.3f), Quaternion.identity);
				
				leva5 = true;
				levas = 5;
			}
			if (existeInimigo == false && levas == 5 && leva5 == true && leva6 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,-2.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-3.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-4.8f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.7f,-5.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(1.7f,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.7f,-5.3f), Quaternion.identity);
				
				leva6 = true;
				levas = 6;
			}
			if (existeInimigo == false && levas == 6 && leva6 == true && leva7 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(3.2f,-1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f,-2.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-3.8f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(3.2f,-4.8f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.7f,-5.3f), Quaternion.identity);				
				Instantiate(inimigo2, new Vector2(1.7f,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.7f,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-0.3f,-5.3f), Quaternion.identity);
				
				// Setting leva7 is what allows the victory check above to pass.
				leva7 = true;
				levas = 7;
			}
		}
		
		// Runs once, because every score band below sets mostrarPontos. Example: planet 100,
		// protection 50 and money 200 give 1000 + 500 + 2000 = 3500 added to pontuacao, which is
		// the high band if pontuacao started at 0.
		if(ganhou == true && mostrarPontos == false && tempo >= 3)
		{
			// GetInt returns 0 when the key is absent, so a first clear compares against 0.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase7");
			
			msgs = 0;
			
			pontuacao += (planeta1Script.vida*10);
			pontuacao += (protecaoScript.vida*10);
			pontuacao += (interfaceScript.dinheiroAtual*10);
			
			// The saved best score is only replaced by a higher one.
			if(!PlayerPrefs.HasKey("PontosFase7"))
				PlayerPrefs.SetInt("PontosFase7", pontuacao);
			else
			{
				if(pontuacao > pontuacaoAnterior)
					PlayerPrefs.SetInt("PontosFase7", pontuacao);
			}
			
			// The saved rating string is rewritten only when there is no rating yet or the score
			// beats the saved best. The panel is shown in every case.
			if(pontuacao >= 3500) //PONTUACAO ALTA
			{
				
				if(!PlayerPrefs.HasKey("PontuacaoFase7"))
				{
					PlayerPrefs.SetString("PontuacaoFase7", "Alta");
					mostrarPontos = true;
				}
				else
				{
					if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase7", "Alta");
						mostrarPontos = true;
					}
					else
						mostrarPontos = true;
				}
			}
			
			if(pontuacao >= 2000 && pontuacao < 3500) //PONTUACAO MEDIA
			{
				
				if(!PlayerPrefs.HasKey("PontuacaoFase7"))
				{
					PlayerPrefs.SetString("PontuacaoFase7", "Media");
					mostrarPontos = true;
				}
				else
				{
					if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase7", "Media");
						mostrarPontos = true;
					}
					else
						mostrarPontos = true;
				}
			}
			
			// A low rating is written only when no rating exists yet.
			if(pontuacao < 2000) //PONTUACAO BAIXA
			{
				
				if(!PlayerPrefs.HasKey("PontuacaoFase7"))
				{
					PlayerPrefs.SetString("PontuacaoFase7", "Baixa");
					mostrarPontos = true;
				}
				else
				{
					mostrarPontos = true;
				}
			}
		}
		
		// Checked every frame, independent of the wave logic.
		if(planeta1Script.vida <= 0)
				perdeu = true;
				
		// Loss sequence: 3 s of nothing, banner 7 from 3 to 6 s, then the defeat panel. At exactly
		// 6 s neither branch matches, so msgs stays 7 for that frame.
		if(perdeu == true)
		{
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1*Time.deltaTime;
			
			if(tempoPerdeu >= 3 && tempoPerdeu < 6)
				msgs = 7;
			else if(tempoPerdeu > 6)
			{
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}

	/// <summary>
	/// Draws the HUD, the menu, the banners and the three modal panels with immediate-mode GUI.
	/// Unity can call this several times per frame, once for each GUI event, which is why Escape is
	/// filtered per frame and the coroutines guard against repeats.
	/// </summary>
	public virtual void OnGUI()
	{
		if(interfaceScript.interfacePronta == true)
		{		
			if(comecou == true)
			{
				//DESENHA BARRAS SUPERIORES
				
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width/2, Screen.height/2 - Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
					
					
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width/2 , Screen.height/2 - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconLevas, ScaleMode.StretchToFill);
			
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.StretchToFill);
				GUI.DrawTexture(new Rect(Screen.width/2 , Screen.height/2 - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconLevas, ScaleMode.StretchToFill);
				
				// The text starts W/13.9 after the box, just past the W/15 icon. For W = 1920 the
				// icon ends at 128 px and the text starts at about 138 px.
				GUI.Label(new Rect(Screen.width/2 - Screen.width/2.1f + Screen.width/13.9f , Screen.height/2 - Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2 - Screen.width/4.2f + Screen.width/13.9f , Screen.height/2 - Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2 + Screen.width/13.9f , Screen.height/2 - Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + levas + "/7", interfaceScript.estiloMSG2);
				
				//MENU DROPDOWN
				if(menuOn == true)
				{
					// The menu is a column W/12 wide at the right edge. For H = 1080 its rows
					// start at 0, about 70.4, 140 and 209.7 px; the first three are H/18 = 60 px
					// tall and the last is H/26 ≈ 41.5 px.
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, 1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/18, Screen.width/12, 1), bordasBrncHor);

					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/2.3f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 ,  Screen.height/2 - Screen.height/2.3f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/2.3f, 1, Screen.height/18), bordasBrncVert);

					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/2.7f, Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/2.7f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 ,  Screen.height/2 - Screen.height/2.7f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/2.7f, 1, Screen.height/18), bordasBrncVert);
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/3.27f, Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/3.27f, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 ,  Screen.height/2 - Screen.height/3.27f + Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/2 - Screen.height/3.27f, 1, Screen.height/26), bordasBrncVert);
					
					//JOGAR NOVAMENTE
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), jogarNovamente);
					// The textures are only visual. An empty-label button with the same rectangle
					// and style receives the click.
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;										//ativando o fade
						StartCoroutine(BotaoJogarNovamente());
					}
					
					//PAUSE
					if(pause == false)
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), botaoPause);
						// Escape is checked through EscapePressionado so that only the first check
						// in a frame reacts. With the menu open, the pause slot is evaluated
						// first, so Escape toggles pause rather than leaving the stage or hiding
						// the menu.
						if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							// A time scale of 0 stops every deltaTime timer in Tempo and
							// OferecerAnuncio, and physics with them.
							Time.timeScale = 0;
							pause = true;
						}
					}
					else //UNPAUSE
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), proximaFase);
						if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
				
					//SAIR DA FASE
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, Screen.width/12, Screen.height/18), sairDaFase);
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
							
					//ESCONDER MENU
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, Screen.width/12, Screen.height/26), esconderMenu);
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = false;
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, Screen.width/12, Screen.height/26), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , 0, 1, Screen.height/26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12 , Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					
					// With the menu closed, Escape or a click on the small tab opens it.
					if(GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = true;
				}
			}
				
			//EXIBE AS MENSAGENS DO INICIO
			if(msgs == 1)
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg1);
			if(msgs == 2)
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg2);
			if(msgs == 3)
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg3);
			if(msgs == 4)
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg4);
			if(msgs == 5)
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg5);
			if(msgs == 6)
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), missaoCompleta);
			if(msgs == 7)//DESMOTIVADORA
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg6);
				
		}
		
		// Drawn outside the interfacePronta check, once Tempo has scored the victory.
		if(mostrarPontos == true)
		{
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas );
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3 , Screen.width/2, 1), bordasBrncHor); //Borda Superior
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3 + Screen.height/3, Screen.width/2, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2 , Screen.height/3, 1, Screen.height/3), bordasBrncVert); //Borda direita
			
			//Botoes
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert); //Borda direita
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert); //Borda direita	
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert); //Borda direita	
			
			
			//PONTUACAO
			if(pontuacao >= 3500)
			{
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
			}
			
			if(pontuacao >= 2000 && pontuacao < 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
			
			if(pontuacao < 2000)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);

			//Escreve a pontuacao total
			GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			
			// Matches what the coroutines will add: 1 point if "Fase7Comp" already exists,
			// otherwise 3.
			if(PlayerPrefs.HasKey("Fase7Comp"))
				GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			//JOGAR NOVAMENTE
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), jogarNovamente);
			// The clickable rectangle is W/10 wide and surrounds the W/15 icon. For W = 1920 the
			// button spans 576 to 768 px and the icon spans about 610.9 to 738.9 px.
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;										//ativando o fade
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//SAIR DA FASE
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), sairDaFase);
			// Here Escape is read directly, not through EscapePressionado. The saindoDaFase guard
			// absorbs repeated starts within the frame.
			if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
				
			//PROXIMA FASE
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/28, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), proximaFase);
			// Loads the next stage and always awards points (see BotaoProximaFase).
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;										//ativando o fade
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		// Shown after the loss sequence has run for more than 6 s; its buttons restart or leave
		// the stage without any reward.
		if(mostrarDerrota == true)
		{
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 , Screen.width/2, Screen.height/5.5f ), fundoLevas );
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 , Screen.width/2, 1), bordasBrncHor); //Borda Superior
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 , 1, Screen.height/5.5f), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2 , Screen.height/4 + Screen.height/5 , 1, Screen.height/5.5f), bordasBrncVert); //Borda direita
			
			//Botoes
		GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda direita
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda direita	
			
			//Mensagem
			GUI.Label(new Rect(Screen.width/2 - Screen.width/7.5f, Screen.height/2 , Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
			
			//JOGAR NOVAMENTE
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), jogarNovamente);
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;										//ativando o fade
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//SAIR DA FASE
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
			if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}	
		}
		
		// Drawn while OferecerAnuncio holds Time.timeScale at 0. The buttons restore the scale to
		// 1 themselves.
		if(mensagemAnuncio == true)
		{
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f , Screen.width/2, Screen.height/4.5f ), fundoLevas );
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f , Screen.width/2, 1), bordasBrncHor); //Borda Superior
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f , 1, Screen.height/4.5f), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f + Screen.height/4.5f, Screen.width/2, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2 , Screen.height/4 + Screen.height/6.2f , 1, Screen.height/4.5f), bordasBrncVert); //Borda direita
			
			//Botoes
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda direita
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor); //Borda superior
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda esquerda
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor); //Borda inferior
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert); //Borda direita	
			
			//Mensagem
			
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label(new Rect(Screen.width/3.9f , Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 120 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label(new Rect(Screen.width/3.9f , Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
			// Accepting writes MostrarAd = 1 and sets confirmar. OferecerAnuncio then grants the
			// reward once MostrarAd reads 2.
			if(GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				Time.timeScale = 1; //DESFAZENDO O PAUSE
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
			// Declining or pressing Escape sets viuAnuncio, which ends offers for the rest of the
			// stage.
			if(GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1; //DESFAZENDO O PAUSE
				viuAnuncio = true;
				mensagemAnuncio = false;
			}	
		}
	}
	
	/// <summary>
	/// The frame in which Escape was last handled. Its start value of -1 cannot equal any frame
	/// count.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true for the first call in a frame in which Escape went down, and false for every
	/// later call in that frame, including repeat OnGUI passes.
	/// </summary>
	private bool EscapePressionado()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}
	
	//Coroutines
	public virtual IEnumerator BotaoSairFase()
	{
		if(saindoDaFase)
			yield break;
		saindoDaFase = true;
		// WaitForSeconds uses scaled time and would never finish at a time scale of 0, so the
		// scale is restored before waiting.
		Time.timeScale = 1;
		if(mostrarPontos == true)
		{
			if(PlayerPrefs.HasKey("Fase7Comp"))
			{
				// The wait lets the fade finish before the points are written and the scene loads.
				yield return new WaitForSeconds (fades.tempoFade);
				// Read-modify-write: the stored total is loaded, increased and stored again, so
				// earlier stages' points are kept.
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 1;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				// Save flushes the new values before the scene change.
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				// Marks the first clear, so every later clear from any of the three buttons adds
				// only 1 point.
				PlayerPrefs.SetString("Fase7Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
		}
		else
		{
			yield return new WaitForSeconds (fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}
	
	/// <summary>
	/// Same reward rules as BotaoSairFase, but reloads "Fase 7".
	/// </summary>
	public virtual IEnumerator BotaoJogarNovamente()
	{
		if(saindoDaFase)
			yield break;
		saindoDaFase = true;
		Time.timeScale = 1;
		if(mostrarPontos == true)
		{
			if(PlayerPrefs.HasKey("Fase7Comp"))
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 1;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 7");
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase7Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 7");
			}
		}
		else
		{
			yield return new WaitForSeconds (fades.tempoFade);
			Application.LoadLevel("Fase 7");
		}
	}
	
	/// <summary>
	/// Started from the victory panel. Unlike the other two coroutines, it awards points without
	/// checking mostrarPontos, then loads "Fase 8".
	/// </summary>
	public virtual IEnumerator BotaoProximaFase()
	{
		if(saindoDaFase)
			yield break;
		saindoDaFase = true;
		if(PlayerPrefs.HasKey("Fase7Comp"))
		{
			yield return new WaitForSeconds (fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 1;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 8");
		}
		else
		{
			yield return new WaitForSeconds (fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase7Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 8");
		}
	}

	/// <summary>
	/// Offers an ad only while the stage is undecided and no offer has been accepted-and-paid or
	/// declined. It freezes play until the player answers in the prompt.
	/// </summary>
	public virtual void OferecerAnuncio()
	{
		if(perdeu == false && viuAnuncio == false && ganhou == false)
		{
			// Both timers use deltaTime, so they stop while the prompt holds the time scale at 0.
			tempoVerificar += 1*Time.deltaTime;
			tempoTolerancia += 1*Time.deltaTime;
			
			// Searches for an "Aeronave" object every 0.5 s; finding one resets tempoTolerancia.
			// Example: if one is last found at 10.0 s, tempoTolerancia reaches 2 at about 12 s of
			// play, and the money condition can then fire.
			if(tempoVerificar >= 0.5f)
			{
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if(naveEmCena != null)
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else
				{
					tempoVerificar = 0;
				}
			}
			
			// && binds tighter than ||, so the condition is (money below 40 and about 2 s without
			// an aircraft) or planet life at 50 or below.
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50)
			{
				if (confirmar == false)
				{
					// Re-applied every frame while the condition holds and the player has not
					// accepted. Since deltaTime is then 0, the condition cannot change by itself.
					Time.timeScale = 0; //Paralisando as atividades
					mensagemAnuncio = true;
				}
				else
				{
					// After accepting, nothing happens until the stored MostrarAd value reads 2.
					// It is then reset to 0 and the reward chosen in OnGUI is applied.
					if(PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
						if(recompensa == 1)
							interfaceScript.dinheiroAtual += 120;
						else
							planeta1Script.vida = 100;
						// Ends offers for the rest of the stage.
						viuAnuncio = true;
					}
				}
			}
		}	
	}
}
