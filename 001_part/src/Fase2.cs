/*
 * Runs one stage: a timed intro of message overlays, five enemy waves spawned from two prefabs, a
 * win or loss check, then the score and reward screens. Update calls Tempo and OferecerAnuncio
 * each frame once interfaceScript reports its interface ready. Tempo advances a state machine held
 * in public flags (comecou, leva1 to leva5, ganhou, perdeu) and in the overlay code msgs. OnGUI
 * reads the same flags on every GUI event to draw the HUD, menu, overlays and panels, and its
 * buttons start coroutines that wait for the fade and then load another scene. Best score, rating,
 * reward points, stage completion and an achievement are kept in PlayerPrefs. A rewarded-ad prompt
 * freezes play through Time.timeScale and learns its result through the "MostrarAd" key.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase2 : MonoBehaviour
{
	/// <summary>
	/// Shared UI object. Its interfacePronta gates the whole loop, its dinheiroAtual is the money
	/// shown, scored and topped up by the ad, and it supplies the moeda icon and the GUI styles.
	/// </summary>
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// Its vida is the loss condition (zero or below), a trigger for the ad prompt at 50 or below,
	/// and worth ten points per unit in the score.
	/// </summary>
	public Planeta1 planeta1Script;
	/// <summary>
	/// Only its vida is read here, adding ten points per unit to the score.
	/// </summary>
	public Protecao protecaoScript;
	/// <summary>
	/// Setting fadeIn starts the screen fade, and tempoFade is how long each scene-changing
	/// coroutine waits before loading.
	/// </summary>
	public Fades fades;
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
	/// <summary>
	/// Seconds since the loop began. It is reset to 0 on victory, so it then times the three-second
	/// delay before scoring.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds with no tagged enemy found. Each wave after the first waits for it to reach 3, and
	/// so does victory after wave five.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since defeat, driving the defeat message from 3 s and the defeat panel after 6 s.
	/// </summary>
	public float tempoPerdeu;
	/// <summary>
	/// Waves spawned so far, 0 to 5, shown in the HUD as levas/5.
	/// </summary>
	public int levas;
	/// <summary>
	/// Working copy of the "Tripu" PlayerPrefs value while a coroutine adds the stage reward.
	/// </summary>
	public int pontosTripu;
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Selects which full-width overlay OnGUI draws: 1 to 5 are the intro textures, 6 is
	/// missaoCompleta, 7 is msg6 on defeat, and 0 draws none.
	/// </summary>
	public int msgs;
	public bool comecou;
	public bool pause;
	public bool menuOn;
	public GameObject inimigo1;
	public GameObject inimigo2;
	/// <summary>
	/// Each leva flag turns true when its wave is spawned and never turns back, so each wave spawns
	/// once.
	/// </summary>
	public bool leva1;
	public bool leva2;
	public bool leva3;
	public bool leva4;
	public bool leva5;
	public bool ganhou;
	public bool perdeu;
	/// <summary>
	/// Latched result of finding inimigoPresente. It drops back to false in the frame that enemy is
	/// destroyed, which also zeroes tempoSpawn.
	/// </summary>
	public bool existeInimigo;
	/// <summary>
	/// Enemy found by the "Inimigo" tag. Unity's overloaded null test makes it read as null once
	/// that object is destroyed.
	/// </summary>
	public GameObject inimigoPresente;
	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// Score built once, three seconds after victory. The thresholds 2000 and 3500 split it into
	/// low, medium and high.
	/// </summary>
	public int pontuacao;
	/// <summary>
	/// Best score stored under "PontosFase2", or 0 when none is stored, read just before the new
	/// score is compared.
	/// </summary>
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	/// <summary>
	/// Half-second timer between searches for an "Aeronave"-tagged object.
	/// </summary>
	public float tempoVerificar;
	/// <summary>
	/// Seconds since the last search that found an "Aeronave" object. With money under 40, it must
	/// reach 2 before the ad prompt opens.
	/// </summary>
	public float tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// True while the ad prompt panel is shown and play is frozen.
	/// </summary>
	public bool mensagemAnuncio;
	/// <summary>
	/// Once true, OferecerAnuncio stops offering for the rest of the stage. It is set by declining
	/// or by receiving the reward.
	/// </summary>
	public bool viuAnuncio;
	/// <summary>
	/// Set when the player accepts the ad. From then on the prompt does not reopen, and the reward
	/// waits for "MostrarAd" to read 2.
	/// </summary>
	public bool confirmar;
	/// <summary>
	/// 1 means 80 coins and 2 means planet vida is set to 100. OnGUI picks it from the same money
	/// test that opens the prompt.
	/// </summary>
	public int recompensa;
	public GameObject[] navesEmCena;
	/// <summary>
	/// Latches once any aircraft not named Nave10(Clone) is seen, which ends the scan for good.
	/// </summary>
	public bool usouOutraNave;
	/// <summary>
	/// Turns true when a scan finds only Nave10 clones. Together with ganhou, it unlocks the
	/// achievement.
	/// </summary>
	public bool conquistaLiberada;
	/// <summary>
	/// Keeps the victory panel's exit from starting BotaoSairFase again while the fade runs.
	/// </summary>
	private bool saindoFase;
	/// <summary>
	/// Resets the wave counter and sets selecaoEstrategia on the shared interface at scene start.
	/// </summary>
	void  Start ()
	{
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	/// <summary>
	/// Tempo and OferecerAnuncio run only once the interface is ready, so no timer advances before
	/// that. The Nave10 scan runs only while waves are active.
	/// </summary>
	void  Update ()
	{
		if(interfaceScript.interfacePronta)
		{
			Tempo();
			OferecerAnuncio();
		}
		
		if(comecou)
			VerificarNave10();
		
		// HasKey makes this a one-time unlock: once the key exists after the first qualifying win,
		// later wins skip this block.
		if(ganhou && !PlayerPrefs.HasKey("Conquista02") && conquistaLiberada)
		{
			print("Conquista liberada!");
			PlayerPrefs.SetInt("Conquistas", 2);
			PlayerPrefs.SetString("Conquista02", "Liberada");
		}
	}
	
	/// <summary>
	/// Advances the whole stage each frame using scaled Time.deltaTime, so every timer here stops
	/// while Time.timeScale is 0, as it is during the paused menu or the ad prompt.
	/// </summary>
	void Tempo()
	{
		// vai is always true, so tests such as leva5 == vai below only check the flag.
		bool vai = true;
		tempo += 1 * Time.deltaTime;
		
		// Intro script: each msgs value holds until the next window replaces it. At tempo 3.5 msgs
		// is still 1, and at 5.5 it is 2. The 9 to 10 s window starts the waves and clears the
		// overlay. The !ganhou guard keeps these windows from firing again after victory resets
		// tempo to 0.
		if(!ganhou)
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

			if(tempo >= 9 && tempo < 10)
			{
				comecou = true;
				msgs = 0;
			}
		}
		
		//Começamos as invasões :D
		if(comecou)
		{
			// Counts invasion time. interfaceBasica is set on every invasion frame and cleared on
			// win or loss.
			tempoLevas += 1 * Time.deltaTime;
			interfaceScript.interfaceBasica = true;
		
			// Two-state detector. While no enemy is known, it searches by tag and counts
			// tempoSpawn. Once one is known, it waits for that enemy to be destroyed, then zeroes
			// tempoSpawn so the next three-second gap counts from zero.
			if(!existeInimigo)
			{
				if(!inimigoPresente) //Inimigo ainda não existe na cena
				{
					tempoSpawn += 1 * Time.deltaTime;
					
					// Only one tagged enemy is tracked at a time. When it dies, the next search
					// picks up any survivor, so the gap only starts once the search finds none.
					inimigoPresente = GameObject.FindWithTag("Inimigo"); //Procura se existe algo com essa TAG no jogo
					
					// Victory needs wave five already spawned and three unbroken seconds with no
					// enemy found. For example, if the last enemy dies at time t, tempoSpawn
					// passes 3 at about t+3; then msgs 6 shows and tempo restarts to time the
					// scoring delay.
					if(leva5 == vai && !ganhou && tempoSpawn >= 3) //Faz uma tolerância de 3 segundos
					{
						msgs = 6;
						tempo = 0;
						ganhou = true;
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}
				
				else
					existeInimigo = true; //Inimigo existe na cena
			}
			
			else
			{
				if(!inimigoPresente)
				{
					tempoSpawn = 0;
					existeInimigo = false;
				}
			}
			
			// Wave one spawns two inimigo1 in the first invasion frame, with no three-second wait.
			if(!existeInimigo && levas == 0 && !leva1)
			{
				Instantiate(inimigo1, new Vector2(-3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			
			// Waves two to five share one pattern: they spawn only when no enemy is known, the
			// previous wave is flagged and tempoSpawn has reached 3, then tempoSpawn is zeroed.
			// The waves hold 3, 3, 4 and 5 enemies, with one inimigo2 from wave three on.
			if(!existeInimigo && levas == 1 && leva1 == vai && !leva2)
			{
				if(tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					
					Instantiate(inimigo1, new Vector2(-3.2f, -2.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2f, -3.8f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
					leva2 = true;
					levas = 2;
				}
			}
			
			if(!existeInimigo && levas == 2 && leva2 == vai && !leva3)
			{
				if(tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					
					Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
					leva3 = true;
					levas = 3;
				}
			}
			
			if(!existeInimigo && levas == 3 && leva3 == vai && !leva4)
			{
				if(tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					
					Instantiate(inimigo1, new Vector2(-3.2f, -3.7f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2f, -4.7f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-2.7f, -5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1.7f, -5.3f), Quaternion.identity);
					leva4 = true;
					levas = 4;
				}
			}
			
			// Spawning wave five sets leva5, which arms the victory check above.
			if(!existeInimigo && levas == 4 && leva4 == vai && !leva5)
			{
				if(tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					
					Instantiate(inimigo1, new Vector2(-3.2f, -3.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1.2f, -5.3f), Quaternion.identity);
					leva5 = true;
					levas = 5;
				}
			}
		}
		
		//VITÓRIA
		if(ganhou && mostrarPontos == false)
		{
			// Runs once, because every score branch below sets mostrarPontos, which closes this
			// block. tempo was reset at victory, so scoring waits three seconds while msgs 6 is
			// shown.
			if(tempo >= 3)
			{
				pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase2");
				msgs = 0;
				
				// Adds ten points per unit of planet vida, protecao vida and current money to
				// whatever pontuacao already holds. For example, 100, 80 and 150 give 1000 + 800 +
				// 1500 = 3300, a medium rating.
				pontuacao += planeta1Script.vida * 10;
				pontuacao += protecaoScript.vida * 10;
				pontuacao += interfaceScript.dinheiroAtual * 10;
				// The best score is written when none is stored or when the new one is higher.
				// GetInt returned 0 for a missing key, so both tests agree on the first win.
				if(!PlayerPrefs.HasKey("PontosFase2"))
					PlayerPrefs.SetInt("PontosFase2", pontuacao);
				if(pontuacao > pontuacaoAnterior)
					PlayerPrefs.SetInt("PontosFase2", pontuacao);
				
				// ALTO
				if(pontuacao >= 3500)
				{
					// For high and medium, the stored rating string is replaced only when it is
					// missing or the new score beats the stored best.
					if(!PlayerPrefs.HasKey("PontuacaoFase2"))
					{
						PlayerPrefs.SetString("PontuacaoFase2", "Alta");
						mostrarPontos = true;
					}
					
					else if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase2", "Alta");
						mostrarPontos = true;
					}

					else
						mostrarPontos = true;
				}
				
				// MÉDIO
				if(pontuacao >= 2000 && pontuacao < 3500)
				{
					if(!PlayerPrefs.HasKey("PontuacaoFase2"))
					{
						PlayerPrefs.SetString("PontuacaoFase2", "Media");
						mostrarPontos = true;
					}
					
					else if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase2", "Media");
						mostrarPontos = true;
					}

					else
						mostrarPontos = true;
				}
				
				// BAIXO
				if(pontuacao < 2000)
				{
					// A low score writes the rating only when none is stored yet.
					if(!PlayerPrefs.HasKey("PontuacaoFase2"))
					{
						PlayerPrefs.SetString("PontuacaoFase2", "Baixa");
						mostrarPontos = true;
					}
					
					else
						mostrarPontos = true;
				}
			}
		}
		
		// Loss is checked every frame, whether or not waves are running.
		if(planeta1Script.vida <= 0)
			perdeu = true;
		
		//DERROTA
		if(perdeu)
		{
			// Defeat stops the invasion. From 3 s it shows the msgs 7 overlay until 6 s, then the
			// defeat panel. tempoPerdeu keeps growing afterwards.
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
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
	/// Immediate-mode GUI: Unity calls this several times per frame (layout, repaint, input), so
	/// each call rebuilds every draw and button from the fields. For the same reason, Escape has to
	/// be handed out once per frame. All sizes are fractions of Screen, so the layout scales with
	/// the window.
	/// </summary>
	void OnGUI()
	{
		//GUIs básicas
		if(interfaceScript.interfacePronta)
		{
			if(comecou)
			{
			//Fundos
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				
			//Icones
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit); //Planeta
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit); //Moeda
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit); //Levas
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				
			//Textos
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
			// Planet health, money and wave count are read live from the shared scripts on each
			// GUI call.
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
			GUI.Label(new Rect(Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + levas + "/5", interfaceScript.estiloMSG2);
				
			// The open menu is a right-hand column W/12 wide. Backgrounds and borders are drawn
			// first, so the button textures and invisible buttons sit on top.
			if(menuOn)
			{
					//Fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					
					//Recomeçar fase
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, 1, Screen.height / 18), bordasBrncVert);
					
					//Sair da fase
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, 1, Screen.height / 18), bordasBrncVert);
					
					//Esconde menu
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert);
					
					//Recomeçar fase
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente);
					// Buttons use estiloMSG with empty text, so only the texture drawn beneath
					// them shows. Restart fades and reloads the stage.
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
					
					//Pausar
					if(!pause)
					{
						// Pausing sets timeScale to 0, which freezes Tempo and the ad timers. The
						// same slot then shows the proximaFase texture as the resume button.
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
						// Escape is taken once per frame, by the first button that reads it, so one press acts once.
						if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 0;
							pause = true;
						}
					}
					
					else
					{
						// While paused, this slot resumes. Escape also resumes, because it is the
						// first reader of Escape in the frame while the menu is open.
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
						if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					
					//Sair da fase
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
					// Leaving from the in-game menu takes the non-victory path of BotaoSairFase,
					// which restores timeScale before waiting.
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					
					//Esconde menu
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG))
						menuOn = false;
			}
			
			else
			{
					//Fundo
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
					
					//Botão
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
					// With the menu closed, Escape opens it. EscapePressionado has already marked
					// the frame, so later GUI calls in that frame, which now draw the open menu,
					// do not also pause.
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = true;
			   }
			}
			
			//Mensagens iniciais
			if(msgs == 1)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
			if(msgs == 2)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
			if(msgs == 3)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
			if(msgs == 4)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
			if(msgs == 5)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
			if(msgs == 6)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
			
			// The defeat overlay uses msg6 under code 7, since code 6 is the mission-complete
			// texture.
			if(msgs == 7)
			GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);
		}
		
		//Pontuação na vitória
		if(mostrarPontos)
		{
			//Fundo da tabela de pontuação
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
			// The victory panel spans W/4 to 3W/4 and H/3 to 2H/3 and is drawn outside the
			// interfacePronta check. Its buttons are restart on the left, next stage in the middle
			// and exit on the right.
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			
			//Fundo do botão Recomeçar
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			//Fundo do botão Fase 3
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			//Fundo do botão Mais tarde
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			//Pontuação
			if(pontuacao >= 3500)
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			// The rating texture uses the same 2000/3500 thresholds as the stored rating, but
			// shows this run's score rather than the best one.
			if(pontuacao >= 2000 && pontuacao < 3500)
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			if(pontuacao < 2000)
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			
			//Textos
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), ("Pontuacao: " + pontuacao), interfaceScript.estiloMSG);
			// The label matches what the coroutines pay: +1 "Tripu" when "Fase2Comp" already
			// exists, +3 on the first completion.
			if(PlayerPrefs.HasKey("Fase2Comp"))
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			
			else
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			//Botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
			// Escape is read directly here, so it is true on every GUI call of that frame.
			// saindoFase lets only the first call start the coroutine.
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				if(!saindoFase)
				{
					saindoFase = true;
					fades.fadeIn = true;
					StartCoroutine(BotaoSairFase());
				}
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
			// The next-stage button always pays the reward, because it exists only on the victory
			// panel.
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		//Quadro na derrota
		if(mostrarDerrota)
		{
			//Fundo
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, Screen.height / 5.5f), fundoLevas);
			// The defeat panel has restart on the left and exit on the right. When mostrarPontos
			// is false, both take the coroutines' plain path.
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
			
			//Fundo do botão Reiniciar
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			//Fundo do botão Sair da fase
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			//Textos
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
			
			//Botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		//Verifica se o jogador quer ver anúncios
		if(mensagemAnuncio)
		{
			//Fundo principal
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);
			// The prompt is drawn while OferecerAnuncio keeps play frozen, with accept on the left
			// and decline on the right.
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
			
			//Fundo do botão 'Sim'
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			//Fundo do botão 'Talvez mais tarde'
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			//Texto
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				// This uses the same money test as OferecerAnuncio to pick the message and
				// recompensa. When money is low and planet vida is also 50 or less, the coin offer
				// wins.
				GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 80 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			 
			
			//Botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
			// Accepting unfreezes play, writes 1 to "MostrarAd" and sets confirmar.
			// OferecerAnuncio grants the reward later, once that key reads 2.
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				
				confirmar = true;
				mensagemAnuncio = false;
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			// Declining, or pressing Escape, unfreezes play and sets viuAnuncio, so the prompt is
			// not offered again this stage.
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
			    Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	
	/// <summary>
	/// Frame in which Escape was last handed out. It starts at -1 so that no real frame matches
	/// before the first press.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true to at most one caller per frame when Escape went down, since Input.GetKeyDown
	/// stays true for the whole frame while OnGUI runs several times. For example, with the menu
	/// closed and Escape pressed in frame 500, the first call opens the menu and stores 500, and
	/// the pause check in a later GUI call that frame gets false.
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

	/// <summary>
	/// Loads "Mundo 1" after the fade. From the victory panel it first pays the stage reward: it
	/// reads "Tripu", adds 1 if "Fase2Comp" exists, otherwise adds 3 and sets "Fase2Comp", then
	/// saves.
	/// </summary>
	IEnumerator BotaoSairFase()
	{
		if(mostrarPontos)
		{
			if(PlayerPrefs.HasKey("Fase2Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
			
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase2Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
		}
		
		else
		{
			// WaitForSeconds counts scaled time, so timeScale must be back at 1 first; otherwise a
			// paused game would never finish waiting.
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}
	/// <summary>
	/// Same reward flow as BotaoSairFase, but it reloads "Fase 2". Without a victory, it only
	/// restores timeScale, waits and reloads.
	/// </summary>
	IEnumerator BotaoJogarNovamente()
	{
		if(mostrarPontos)
		{
			if(PlayerPrefs.HasKey("Fase2Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 2");
			}
			
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase2Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 2");
			}
		}
		
		else
		{
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 2");
		}
	}
	/// <summary>
	/// Always pays the stage reward, 1 or 3 as above, then loads "Fase 3".
	/// </summary>
	IEnumerator BotaoProximaFase()
	{
		if(PlayerPrefs.HasKey("Fase2Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 3");
		}
		
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase2Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 3");
		}
	}
	
	/// <summary>
	/// Opens the ad prompt while the stage is live and no ad has been seen. The trigger is either
	/// money under 40 with no "Aeronave" object found for at least 2 s, or planet vida of 50 or
	/// less. tempoTolerancia is zeroed only by a half-second check that finds an aircraft. So with
	/// money at 30 and the last aircraft gone just after a check, the prompt opens about 2 s later.
	/// </summary>
	void OferecerAnuncio()
	{
		if(!perdeu && !viuAnuncio && !ganhou)
		{
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			if(tempoVerificar >= 0.5f)
			{
			   naveEmCena = GameObject.FindWithTag("Aeronave"); //Procura se existe algo com essa TAG no jogo
				if(naveEmCena != null)
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
			   
				else
					tempoVerificar = 0;
			}
			if((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50)
			{
				if(!confirmar)
				{
					// Setting timeScale to 0 every frame keeps play frozen. deltaTime then reads
					// 0, so these timers also stop until a prompt button restores the scale.
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				
				else
				{
					// The reward is applied once, when "MostrarAd" reads 2: the key goes back to 0
					// and viuAnuncio ends the offer. recompensa 1 adds 80 coins; otherwise planet
					// vida becomes 100. This is checked only while the trigger condition still
					// holds.
					if(PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
						if(recompensa == 1)
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 80;
						
						else
							planeta1Script.vida = 100;
						
						viuAnuncio = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// While waves run, checks that every "Aeronave" object is named Nave10(Clone), the name Unity
	/// gives Instantiate copies of an object named Nave10. The first other name fails the
	/// achievement for good. A scan that finds no aircraft leaves conquistaLiberada unchanged.
	/// </summary>
	void VerificarNave10()
	{
		if(!usouOutraNave)
		{
			navesEmCena = GameObject.FindGameObjectsWithTag("Aeronave");
			for(int i = 0, j = navesEmCena.Length; i < j; i++)
			{
				if(navesEmCena[i].name != "Nave10(Clone)")
				{
					print("Conquista falhou!");
					usouOutraNave = true;
					conquistaLiberada = false;
					break;
				}
				
				else
					conquistaLiberada = true;
			}
		}
	}
}
