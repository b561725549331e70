/*
 * Runs one level as a timeline: timed intro messages, seven enemy waves spawned in sequence, then
 * a scored victory or a defeat screen, all drawn with immediate-mode GUI. Update advances the
 * timeline in Tempo and the rewarded-ad offer in OferecerAnuncio, but only once the shared
 * interface script reports it is ready. OnGUI reads the same flags (comecou, msgs, mostrarPontos,
 * mostrarDerrota, mensagemAnuncio) to choose which overlays and buttons to draw. Progress persists
 * through PlayerPrefs: the best score, its rating, a completion marker and a points total that the
 * three scene-leaving coroutines update before loading a scene. Those coroutines share the saindo
 * flag, so only the first request to leave takes effect.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase8 : MonoBehaviour
{	
	/// <summary>
	/// Scene references shared with other scripts: planet and shield health feed the score, the
	/// interface script supplies money, styles and the ready flag, and fades runs the transition
	/// before each scene load.
	/// </summary>
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	public Planeta1 planeta1Script;
	public Protecao protecaoScript;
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
	/// Timers in seconds. tempo drives the intro and the delay before scoring. tempoSpawn counts
	/// how long no tracked enemy has been present. tempoPerdeu runs only after a defeat.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	public float tempoSpawn;
	public float tempoPerdeu;
	
	/// <summary>
	/// Number of waves spawned so far, from 0 to 7; the HUD shows it as "levas/7".
	/// </summary>
	public int levas;
	public int pontosTripu;
	
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Selects the full-width overlay drawn by OnGUI: 1 to 5 draw msg1 to msg5, 6 draws
	/// missaoCompleta, 7 draws msg6, and 0 draws nothing.
	/// </summary>
	public int msgs;

	/// <summary>
	/// Set when the intro ends and cleared on victory or defeat; while true, waves spawn and the
	/// HUD and side menu are drawn.
	/// </summary>
	public bool comecou;
	public bool pause;
	public bool menuOn;
	
	public GameObject inimigo1;
	public GameObject inimigo2;
	
	/// <summary>
	/// One latch per wave; each spawn block sets its own flag, and the next block requires it, so
	/// the waves run strictly in order and each spawns at most once.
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
	/// existeInimigo and inimigoPresente track a single enemy found by tag, and that tracking is
	/// what gates the next wave.
	/// </summary>
	public bool ganhou;
	public bool perdeu;
	public bool existeInimigo;
	public GameObject inimigoPresente;
	
	/// <summary>
	/// mostrarPontos is set once the score is computed, which keeps the scoring block from running
	/// again and shows the score panel; mostrarDerrota shows the defeat panel.
	/// </summary>
	public bool mostrarPontos;
	public bool mostrarDerrota;
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	
	/// <summary>
	/// State for the rewarded-ad offer: tempoVerificar paces the aircraft search, tempoTolerancia
	/// is the time since an aircraft was last found, and recompensa records which reward the dialog
	/// offered (1 = money, 2 = planet health).
	/// </summary>
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	public int recompensa;
	
	/// <summary>
	/// -1 never equals Time.frameCount, so the first Escape press is always reported.
	/// </summary>
	private int quadroEscape = -1;
	/// <summary>
	/// Set by whichever scene-leaving coroutine starts first; later calls return at once, so
	/// repeated presses or Escape reads cannot add reward points twice or load twice.
	/// </summary>
	private bool saindo;
	
	/// <summary>
	/// Reports the Escape press only once per frame, even though OnGUI runs several passes.
	/// </summary>
	private bool EscapePressionado()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			// Every later EscapePressionado call in the same frame returns false. So a press that
			// opens the menu in one OnGUI pass cannot also trigger pause, exit or hide in a later
			// pass of that frame.
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}
	
	void Start()
	{
		// Starts with no waves spawned and sets the strategy-selection flag on the shared
		// interface script.
		levas = 0;
		
		interfaceScript.selecaoEstrategia = true;
	}
	
	void Update()
	{	if (interfaceScript.interfacePronta == true)
		{
			// Tempo runs before OferecerAnuncio, so the ad check sees this frame's win and loss
			// flags.
			Tempo();
			OferecerAnuncio();
		}
	}
	
	void Tempo()
	{
		// Always true; comparing a wave flag with marcador is the same as testing that the flag is
		// true.
		bool marcador = true;
		
		// Scaled time, so the timeline freezes while Time.timeScale is 0 (pause menu or ad
		// dialog).
		tempo += 1 * Time.deltaTime;
		
		if (ganhou == false)
		{
			// The windows are not contiguous, so msgs keeps its last value between them. For
			// example, msgs stays 1 from second 3 to second 5, and stays 5 until second 9. If the
			// frame rate is high enough, the 9–10 window starts the waves.
			if (tempo >= 2 && tempo < 3)
			msgs = 1;
			if (tempo >=5 && tempo < 6)
			msgs = 2;
			if (tempo >=6 && tempo < 7)
			msgs = 3;
			if (tempo >=7 && tempo < 8)
			msgs = 4;
			if (tempo >=8 && tempo < 9)
			msgs = 5;
			if (tempo >=9 && tempo < 10)
			{
				comecou = true;
				msgs = 0;
			}
		}

		if (comecou == true)
		{
			// tempoLevas is advanced here but not read anywhere else in this file.
			tempoLevas += 1* Time.deltaTime;
			
			interfaceScript.interfaceBasica = true;
			
			// Two-phase tracking. While no enemy is tracked, tempoSpawn grows and the "Inimigo"
			// tag is searched each frame. Once an object is found, the next frame latches
			// existeInimigo. When that object is destroyed, the timer resets and the search
			// resumes, so the timer reaches 3 s only after about three seconds with no tagged
			// object found.
			if (existeInimigo == false)	
			{
				if (!inimigoPresente)
				{
					tempoSpawn += 1 * Time.deltaTime;
					
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					
					// Victory: after wave 7, three seconds with no tagged enemy found. tempo is
					// reset so it can time the 3-second delay before scoring, and the HUD is
					// hidden.
					if (leva7 == marcador && ganhou == false && tempoSpawn >= 3)
					{
						msgs = 6;
						tempo = 0;
						ganhou = true;
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}
				else
				{
					existeInimigo = true;
				}
			}
			
			else
			if (!inimigoPresente)
			{
				tempoSpawn = 0;
				existeInimigo = false;
			}
			
			// Wave 1 spawns as soon as the waves start, without the 3-second wait that gates every
			// later wave.
			if (existeInimigo == false && levas == 0 && leva1 == false)
			{
				// Enemy counts per wave are 4, 5, 8, 8, 9, 10 and 11. Positions are world
				// coordinates along the column x = -3.2 and the row y = 5.
				Instantiate(inimigo1, new Vector2(-3.2f, 2), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, -1), Quaternion.identity);
				
				leva1 = true;
				levas = 1;
			}
			if (existeInimigo == false && levas == 1 && leva1 == marcador && leva2 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(-1.2f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.2f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 4), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 3), Quaternion.identity);
				
				leva2 = true;
				levas = 2;
			}
			if (existeInimigo == false && levas == 2 && leva2 == marcador && leva3 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(-2.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0), Quaternion.identity);
				
				leva3 = true;
				levas = 3;				
			}
			if (existeInimigo == false && levas == 3 && leva3 == marcador && leva4 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(-0.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 2), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, -1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, -2), Quaternion.identity);
				
				leva4 = true;
				levas = 4;				
			}
			if (existeInimigo == false && levas == 4 && leva4 == marcador && leva5 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(-0.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 3), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 2), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, -1), Quaternion.identity);
				
				leva5 = true;
				levas = 5;				
			}
			if (existeInimigo == false && levas == 5 && leva5 == marcador && leva6 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(-0.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.5f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 4), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
				
				leva6 = true;
				levas = 6;				
			}
			if (existeInimigo == false && levas == 6 && leva6 == marcador && leva7 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(1.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.5f, 5), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f, 5), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 4), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0), Quaternion.identity);
				
				leva7 = true;
				levas = 7;				
			}
		}
		
		// Runs once, 3 s after victory. Score is ten points per unit of planet health, shield
		// health and money. Example: 100 + 100 + 150 gives 1000 + 1000 + 1500 = 3500, which is
		// rated high.
		if (ganhou == true && mostrarPontos == false && tempo >= 3)
		{
			// Read before the new score is saved. GetInt returns 0 when the key is missing, so a
			// first clear compares against 0.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase8");
			msgs = 0;
			
			// pontuacao is added to, not assigned, so it starts from whatever value the component
			// holds.
			pontuacao += (planeta1Script.vida * 10);
			pontuacao += (protecaoScript.vida * 10);
			pontuacao += (interfaceScript.dinheiroAtual * 10);
			 
			// Keeps only the best score under "PontosFase8".
			if (PlayerPrefs.HasKey("PontosFase8") == false)
				PlayerPrefs.SetInt("PontosFase8", pontuacao);
			else if (pontuacao > pontuacaoAnterior)
				PlayerPrefs.SetInt("PontosFase8", pontuacao);
			
			// The three bands (3500 and up, 2000 to 3499, below 2000) cover every value, so
			// mostrarPontos is always set. The rating string is stored when none exists or when
			// the score beats the previous best. A low rating is only written when no rating
			// exists.
			if (pontuacao >= 3500)
			{
				if (PlayerPrefs.HasKey("PontuacaoFase8") == false)
				{
					PlayerPrefs.SetString("PontuacaoFase8", "Alta");
					mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetString("PontuacaoFase8", "Alta");
					mostrarPontos = true;
				}
				else
					mostrarPontos = true;
			}
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				if (PlayerPrefs.HasKey("PontuacaoFase8") == false)
				{
					PlayerPrefs.SetString("PontuacaoFase8", "Media");
					mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetString("PontuacaoFase8", "Media");
					mostrarPontos = true;
				}
				else
					mostrarPontos = true;
			}
			if (pontuacao < 2000)
			{
				if (PlayerPrefs.HasKey("PontuacaoFase8") == false)
				{
					PlayerPrefs.SetString("PontuacaoFase8", "Baixa");
					mostrarPontos = true;
				}
				else
					mostrarPontos = true;
			}
		}
		
		// Checked every frame, independently of the wave logic.
		if (planeta1Script.vida <= 0)
			perdeu = true;
		
		if (perdeu == true)
		{
			comecou = false;
			interfaceScript.interfaceBasica = false;
			
			// After a loss: msgs 7 is shown from second 3 to 6, then the defeat panel replaces it.
			tempoPerdeu += 1 * Time.deltaTime;
			
			if (tempoPerdeu >= 3 && tempoPerdeu < 6)
				msgs = 7;
			else if (tempoPerdeu > 6)
			{
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}
	
	void OnGUI()
	{	
		// Drawn in call order, so the score, defeat and ad panels below appear on top of the HUD.
		if (interfaceScript.interfacePronta == true)
		{
			if (comecou)
			{
				// HUD bars along the top. Positions use float division while sizes use integer
				// division. For a 1920×1080 screen: bar x is 45.7, 502.9 and 960, y is about 25.7,
				// and each bar is 320 by 51 pixels.
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				// The value labels are offset by about width/13.9 so they sit to the right of the
				// icons.
				GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + levas + "/7", interfaceScript.estiloMSG2);
				
				if (menuOn == true)
				{
					// Open side menu: four stacked slots at the right edge, each width/12 wide. At
					// 1080 px height they start at y = 0, 70.4, 140 and 209.7, with heights of 60,
					// 60, 60 and 41. Each slot gets a background and white border lines, then its
					// icon and an invisible button.
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 18), bordasBrncVert, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, 1, Screen.height / 18), bordasBrncVert, ScaleMode.StretchToFill);
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, 1, Screen.height / 18), bordasBrncVert, ScaleMode.StretchToFill);
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert, ScaleMode.StretchToFill);
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente, ScaleMode.ScaleToFit);
						
					// Time.timeScale is restored first because WaitForSeconds in the coroutine
					// uses scaled time and would never finish while paused.
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG))
					{
						Time.timeScale = 1;
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
					
					if (pause == false)
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause, ScaleMode.ScaleToFit);
						
						// Pause is the first Escape check inside the open menu. When the menu is
						// open, Escape toggles pause, and the one-per-frame guard keeps the exit
						// and hide checks below from firing in the same frame.
						if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 0;
							pause = true;
						}
					}
					else
					{
						// While paused, this slot shows the proximaFase texture and its button
						// resumes the game.
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase, ScaleMode.ScaleToFit);
						
						if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase, ScaleMode.ScaleToFit);
						
					// Escape only reaches this check when a button above returned true in this
					// pass and skipped the Escape read.
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
					{
						Time.timeScale = 1;
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu, ScaleMode.ScaleToFit);
						
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = false;
				}
				else
				{
					// Closed menu: a single short slot; its button or Escape opens the full menu.
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu, ScaleMode.ScaleToFit);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert, ScaleMode.StretchToFill);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor, ScaleMode.StretchToFill);
					
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = true;
				}
			}
			if (msgs == 1)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1, ScaleMode.StretchToFill);
			if (msgs == 2)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2, ScaleMode.StretchToFill);
			if (msgs == 3)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3, ScaleMode.StretchToFill);
			if (msgs == 4)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4, ScaleMode.StretchToFill);
			if (msgs == 5)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5, ScaleMode.StretchToFill);
			if (msgs == 6)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta, ScaleMode.StretchToFill);
			if (msgs == 7)
				GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6, ScaleMode.StretchToFill);
		}
		
		// Score panel. The button frames are width/10 wide at x = width/2 − width/5 (play again),
		// width/2 − width/20 (next level) and width/2 + width/10 (exit). Each icon is drawn
		// narrower, at width/15, inside its frame.
		if (mostrarPontos == true)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);

			// Same bands as the stored rating in Tempo, so the badge matches the saved rating.
			if (pontuacao >= 3500)
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta, ScaleMode.ScaleToFit);
			if (pontuacao >= 2000 && pontuacao < 3500)
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia, ScaleMode.ScaleToFit);
			if (pontuacao < 2000)
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa, ScaleMode.ScaleToFit);
			
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			
			// Mirrors the coroutines: +1 to "Tripu" when "Fase8Comp" already exists, otherwise +3.
			if (PlayerPrefs.HasKey("Fase8Comp"))
				GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente, ScaleMode.ScaleToFit);
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase, ScaleMode.ScaleAndCrop);
			// Escape is read directly here, so it may be seen in several OnGUI passes of one
			// frame; the saindo check at the start of the coroutine makes the extra starts return
			// at once.
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase, ScaleMode.ScaleAndCrop);
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		// Defeat panel. No points are awarded here, because the coroutines only award them when
		// mostrarPontos is set.
		if (mostrarDerrota == true)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, Screen.height / 5.5f), fundoLevas, ScaleMode.StretchToFill);
				
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + Screen.height / 5 + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, (Screen.height / 4) + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);

			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente, ScaleMode.ScaleAndCrop);
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, (Screen.height / 4) + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase, ScaleMode.ScaleAndCrop);
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		// Ad offer dialog. It is shown while OferecerAnuncio has paused the game with
		// Time.timeScale 0.
		if (mensagemAnuncio == true)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor, ScaleMode.StretchToFill);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert, ScaleMode.StretchToFill);

			// Uses the same money condition as OferecerAnuncio. When both money and planet health
			// are low, the money reward wins, so recompensa is 1. recompensa is rewritten on every
			// pass, so the value left when the dialog closes is the one used.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 120 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}

			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase, ScaleMode.ScaleAndCrop);
			// Accept: resumes time, writes 1 to "MostrarAd" and sets confirmar. From then on
			// OferecerAnuncio waits for that key to read 2 before granting the reward.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase, ScaleMode.ScaleAndCrop);
			// Decline: setting viuAnuncio stops OferecerAnuncio from offering again for the rest
			// of this run.
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	/// <summary>
	/// Leaves to the "Mundo 1" scene after the fade. On a won level it also adds reward points to
	/// "Tripu": 3 and the "Fase8Comp" marker on the first completion, 1 on later ones.
	/// PlayerPrefs.Save runs before the load so the points are written to disk.
	/// </summary>
	public IEnumerator BotaoSairFase()
	{
		if (saindo)
			yield break;
		saindo = true;
		
		if (mostrarPontos == true)
		{
			if (PlayerPrefs.HasKey("Fase8Comp"))
			{
				// Waits fades.tempoFade seconds of scaled time, matching the fade the caller
				// started by setting fades.fadeIn.
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 1;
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
				PlayerPrefs.SetString("Fase8Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Mundo 1");				
			}
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			
			Application.LoadLevel("Mundo 1");
		}
	}
		
	/// <summary>
	/// Same reward rules as BotaoSairFase, but reloads "Fase 8" to replay the level.
	/// </summary>
	public IEnumerator BotaoJogarNovamente()
	{
		if (saindo)
			yield break;
		saindo = true;
		
		if (mostrarPontos == true)
		{
			if (PlayerPrefs.HasKey("Fase8Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 1;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 8");
			}
			else
			{	
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase8Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 8");				
			}
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			
			Application.LoadLevel("Fase 8");
		}
	}
	
	/// <summary>
	/// In this file it is started only from the score panel, so it awards points without checking
	/// mostrarPontos, then loads "Fase 9".
	/// </summary>
	public IEnumerator BotaoProximaFase()
	{
		if (saindo)
			yield break;
		saindo = true;
		
		if (PlayerPrefs.HasKey("Fase8Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
			
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 1;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			
			PlayerPrefs.Save();
			
			Application.LoadLevel("Fase 9");
		}
		else
		{	
			yield return new WaitForSeconds(fades.tempoFade);
			
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase8Comp", "Completa");
			
			PlayerPrefs.Save();
			
			Application.LoadLevel("Fase 9");				
		}
	}
	
	/// <summary>
	/// Offers one rewarded ad per run, while the level is neither won nor lost and no offer has
	/// been taken or declined.
	/// </summary>
	void OferecerAnuncio()
	{
		if (perdeu == false && viuAnuncio == false && ganhou == false)
		{
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;

			// Searches for an "Aeronave"-tagged object every 0.5 s. Finding one resets
			// tempoTolerancia, so tempoTolerancia measures time without any aircraft found, in
			// half-second steps.
			if (tempoVerificar >= 0.5f)
			{
				naveEmCena = GameObject.FindWithTag("Aeronave");
				
				if (naveEmCena != null)
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else
					tempoVerificar = 0;
			}
			
			// Trigger: money below 40 with no aircraft found for 2 s, or planet health at 50 or
			// less.
			if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50)
			{
				if (confirmar == false)
				{
					// Pausing sets Time.deltaTime to 0, which freezes every timer in this file
					// until the dialog closes.
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				else
				{
					// After acceptance, the reward is granted only while the trigger condition
					// still holds and "MostrarAd" reads 2. The key is reset to 0, and then either
					// 120 money is added or planet health is set to 100.
					if (PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
						
						if (recompensa == 1)
							interfaceScript.dinheiroAtual += 120;
						else
							planeta1Script.vida = 100;
						
						viuAnuncio = true;
					}
				}
			}
		}		
	}
}
