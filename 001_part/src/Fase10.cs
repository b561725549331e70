/*
 * Runs one wave-defense stage: a timed intro shows five message images, then three groups of three
 * enemies and a single boss spawn in turn, each group waiting until no enemy has been tracked for
 * 3 seconds. Update calls Tempo and OferecerAnuncio only once the shared interface reports ready,
 * and OnGUI draws from the flags they set (msgs, comecou, mostrarPontos, mostrarDerrota,
 * mensagemAnuncio). A win scores planet health, protection health and money into PlayerPrefs, and
 * a loss shows a defeat panel after a delay. The button coroutines wait for the fade, grant
 * "Tripu" points after a win and load another scene. OferecerAnuncio pauses play to offer an ad
 * reward when money or planet health runs low.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Fase10: MonoBehaviour {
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
/// Seconds since the stage began, used for the intro timeline; it is reset to 0 on a win so the
/// score panel appears 3 seconds later.
/// </summary>
public float tempo;
public float tempoLevas;
/// <summary>
/// Seconds counted only while no enemy is tracked; reset when the tracked enemy is destroyed or a
/// wave spawns, so the next wave waits 3 quiet seconds.
/// </summary>
public float tempoSpawn;
public float tempoPerdeu;
/// <summary>
/// Number of waves spawned so far, 0 to 4, shown on the HUD as "levas/4".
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
/// Selects the full-width overlay image in OnGUI: 1 to 5 intro messages, 6 mission complete, 7 the
/// loss message, 0 nothing.
/// </summary>
public int msgs;
public bool comecou;
public bool pause;
public bool menuOn;
public GameObject inimigo1;
public GameObject inimigo2;
public GameObject inimigo3;
public GameObject boss;

public bool leva1;
public bool leva2;
public bool leva3;
public bool leva4;
public bool leva5;
public bool leva6;
public bool leva7;
public bool ganhou;
public bool perdeu;
/// <summary>
/// True once an object tagged "Inimigo" has been found and stored in inimigoPresente; cleared only
/// when that stored object is destroyed.
/// </summary>
public bool existeInimigo;
public GameObject inimigoPresente;
public bool mostrarPontos;
public bool mostrarDerrota;

/// <summary>
/// Built with += from three sources, so it must be computed only once; the mostrarPontos flag
/// guarantees that.
/// </summary>
public int pontuacao;
public int pontuacaoAnterior;
public Texture pontuacaoBaixa;
public Texture pontuacaoMedia;
public Texture pontuacaoAlta;
/// <summary>
/// Polling timer: the scene is searched for an "Aeronave" object each time this reaches 0.5
/// seconds.
/// </summary>
public float tempoVerificar;
/// <summary>
/// Seconds since an "Aeronave" object was last found, at the 0.5-second polling resolution; 2 or
/// more counts as no aircraft on the field.
/// </summary>
public float tempoTolerancia;
public GameObject naveEmCena;
public bool mensagemAnuncio;
public bool viuAnuncio;
/// <summary>
/// Set when the player accepts the ad offer; after that OferecerAnuncio stops pausing and waits for
/// the reward signal instead.
/// </summary>
public bool confirmar;
/// <summary>
/// Written every OnGUI pass of the ad panel: 1 grants 120 money, 2 restores the planet to 100
/// health.
/// </summary>
public int recompensa;
/// <summary>
/// Guards the three scene-leaving coroutines so only the first one started does anything.
/// </summary>
private bool saindo;

/// <summary>
/// The wave counter starts at 0 so the first wave check in Tempo fires as soon as play begins.
/// </summary>
public void Start () {
levas = 0;
interfaceScript.selecaoEstrategia = true;
}

/// <summary>
/// Nothing advances, including the intro clock, until the interface reports it is ready.
/// </summary>
public void Update () {
	if (interfaceScript.interfacePronta) {
		Tempo();
		OferecerAnuncio();
	}
}

/// <summary>
/// Runs once a frame and moves the stage through intro, waves, scoring and loss in that order; all
/// timers use Time.deltaTime, so they freeze while timeScale is 0.
/// </summary>
public void Tempo () {
bool a = true; 
	tempo += 1 * Time.deltaTime;
	if (ganhou == false) {
		// Each message stays until the next one replaces it: msgs is 1 from 2 to 5 seconds, then
		// 2, 3, 4, 5 one second each, and play starts between 9 and 10 seconds.
		if (tempo >= 2 && tempo < 3) msgs = 1;
		if (tempo >= 5 && tempo < 6) msgs = 2;
		if (tempo >= 6 && tempo < 7) msgs = 3;
		if (tempo >= 7 && tempo < 8) msgs = 4;
		if (tempo >= 8 && tempo < 9) msgs = 5;
		if (tempo >= 9 && tempo < 10) {
			comecou = true;
			msgs = 0;
		} 
	} 
	if (comecou == true) {
		tempoLevas += 1 * Time.deltaTime;
		interfaceScript.interfaceBasica = true;
		// The tracked enemy is looked up only while none is stored; the frame a search succeeds
		// still adds to tempoSpawn, and existeInimigo turns true on the following frame.
		if (existeInimigo == false) {
			if (inimigoPresente == null) {
				tempoSpawn += 1 * Time.deltaTime;
				inimigoPresente = GameObject.FindWithTag("Inimigo");
				// Victory needs the boss wave to have spawned and 3 seconds with no "Inimigo"
				// found, so it cannot fire while the boss is still alive.
				if (leva4 == a && ganhou == false && tempoSpawn >= 3) {
					msgs = 6;
					// Restarting tempo makes the mission-complete image (msgs 6) stay for 3
					// seconds before the score block below runs; the intro timeline is skipped
					// because ganhou is now true.
					tempo = 0;
					ganhou = true;
					comecou = false;
					interfaceScript.interfaceBasica = false;
				}
			} else existeInimigo = true;
		} else {
			// Comparing a destroyed Unity object with null yields true, so this detects the
			// tracked enemy's death and restarts the quiet-time count.
			if (inimigoPresente == null) {
				tempoSpawn = 0;
				existeInimigo = false;
			}
		}
	
		// The first wave needs no waiting time; each later wave also needs the previous wave's
		// flag and tempoSpawn of at least 3 seconds, so the waves always come in order.
		if (existeInimigo == false && levas == 0 && leva1 == false) {
			// Each wave places three copies side by side, one unit apart horizontally at the same
			// height.
			Instantiate(inimigo1, new Vector2(1, 5.3f), Quaternion.identity);
			Instantiate(inimigo1, new Vector2(0, 5.3f), Quaternion.identity);
			Instantiate(inimigo1, new Vector2(-1, 5.3f), Quaternion.identity);
			leva1 = true;
			levas = 1;
		} 
		if (existeInimigo == false && levas == 1 && leva1 == a && leva2 == false && tempoSpawn >= 3) {
			tempoSpawn = 0;
			Instantiate(inimigo2, new Vector2(1, 5.3f), Quaternion.identity);
			Instantiate(inimigo2, new Vector2(0, 5.3f), Quaternion.identity);
			Instantiate(inimigo2, new Vector2(-1, 5.3f), Quaternion.identity);
			leva2 = true;
			levas = 2;
		}
		if (existeInimigo == false && levas == 2 && leva2 == a && leva3 == false && tempoSpawn >= 3) {
			tempoSpawn = 0;
			Instantiate(inimigo3, new Vector2(1, 5.3f), Quaternion.identity);
			Instantiate(inimigo3, new Vector2(0, 5.3f), Quaternion.identity);
			Instantiate(inimigo3, new Vector2(-1, 5.3f), Quaternion.identity);
			leva3 = true;
			levas = 3;
		} 
		if (existeInimigo == false && levas == 3 && leva3 == a && leva4 == false && tempoSpawn >= 3) {
			tempoSpawn = 0;
			// The boss spawns alone at the centre, turned 270 degrees about the z axis.
			Instantiate(boss, new Vector2(0, 5.3f), Quaternion.Euler(0,0,270));
			leva4 = true;
			levas = 4;
		}
	}
	///// Pontuacao
	if (ganhou == true && mostrarPontos == false && tempo >= 3) {
		// Reads the previous best before the new score can overwrite it; a missing key reads as 0.
		pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase10");
		msgs = 0;
		// Each health point and each coin is worth 10 points; for example planet 100, protection
		// 100 and money 50 give 1000 + 1000 + 500 = 2500, the middle tier.
		pontuacao += (planeta1Script.vida) * 10;
		pontuacao += (protecaoScript.vida) * 10;
		pontuacao += (interfaceScript.dinheiroAtual) * 10;
		// The numeric best is stored only when no best exists or the new score beats it.
		if (!PlayerPrefs.HasKey("PontosFase10")) PlayerPrefs.SetInt("PontosFase10", pontuacao);
		else if (pontuacao > pontuacaoAnterior) PlayerPrefs.SetInt("PontosFase10", pontuacao);
		
		// Tiers: 3500 and up is high, 2000 to 3499 is middle, below 2000 is low; the stored tier
		// string is rewritten only when no tier exists yet or, for high and middle, when the score
		// beats the previous best.
		if (pontuacao >= 3500) {
			if (!PlayerPrefs.HasKey("PontuacaoFase10")) {
				PlayerPrefs.SetString("PontuacaoFase10", "Alta");
				mostrarPontos = true;
			} else if (pontuacao > pontuacaoAnterior) {
					PlayerPrefs.SetString("PontuacaoFase10", "Alta");
					mostrarPontos = true;
			} else mostrarPontos = true;
		}
		if (pontuacao >= 2000 && pontuacao < 3500) {
			if (!PlayerPrefs.HasKey("PontuacaoFase10")) {
				PlayerPrefs.SetString("PontuacaoFase10", "Media");
				mostrarPontos = true;
			} else if (pontuacao > pontuacaoAnterior) {
					PlayerPrefs.SetString("PontuacaoFase10", "Media");
					mostrarPontos = true;
			} else mostrarPontos = true;
		}
		// A low score writes its tier only when none is stored yet, so it never overwrites an
		// earlier better tier.
		if (pontuacao < 2000) {
			if (!PlayerPrefs.HasKey("PontuacaoFase10")) {
				PlayerPrefs.SetString("PontuacaoFase10", "Baixa");
				mostrarPontos = true;
			} else mostrarPontos = true;
		}
	}
	
	// perdeu is never cleared here, so a loss lasts until the scene is reloaded.
	if (planeta1Script.vida <= 0) perdeu = true;
	if (perdeu == true) {
		comecou = false;
		interfaceScript.interfaceBasica = false;
		// The loss message (msgs 7) shows from 3 to 6 seconds after the loss, then the defeat
		// panel takes its place.
		tempoPerdeu += 1 * Time.deltaTime;
		if (tempoPerdeu >= 3 && tempoPerdeu < 6) msgs = 7;
		else if (tempoPerdeu > 6) {
			msgs = 0;
			mostrarDerrota = true;
		} 
	}
}

public void OnGUI () {
	if (interfaceScript.interfacePronta) {
		if (comecou) {
			// The HUD starts near the top-left corner: with a 1920-pixel width the x offset is 960
			// - 1920/2.1, about 46 pixels, and each of the three boxes is one sixth of the screen
			// wide.
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit); //Icone vida do planeta1*
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit); //Icone Tropas*
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit); //Icone Fases*

			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit); //Icone vida do planeta1*
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit); //Icone Tropas*
			GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit); //Icone Fases*

			// Values sit to the right of their icons: the icon is width/15 wide (128 pixels at
			// 1920) and the label starts width/13.9 later (about 138 pixels).
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), ""+planeta1Script.vida, interfaceScript.estiloMSG2); 
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), ""+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2); 
			GUI.Label(new Rect(Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), ""+levas+"/4", interfaceScript.estiloMSG2);
			
			// The open menu stacks four buttons on the right edge, each width/12 wide: restart,
			// pause or resume, leave stage, and hide menu.
			if (menuOn == true) { //MENU Interno
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 18), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);

				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, 1, Screen.height / 18), bordasBrncVert);

				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, 1, Screen.height / 18), bordasBrncVert);

				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert);

				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente);
				if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG)) { 
					// timeScale is set back to 1 first because the coroutine waits with
					// WaitForSeconds, which uses scaled time and would never end while the game is
					// paused.
					Time.timeScale = 1;
					fades.fadeIn = true;
					StartCoroutine(BotaoJogarNovamente());
				}
				if (pause == false) {
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
					// Escape is taken once per frame, by the first button that reads it, so one press acts once.
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado()) {
						Time.timeScale = 0;
						pause = true;
					}
				} else {
					// While paused the same slot shows the proximaFase image and resumes play by
					// setting timeScale back to 1.
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado()) {
						Time.timeScale = 1;
						pause = false;
					}
				}
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
				if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG)) { 
					Time.timeScale = 1;
					fades.fadeIn = true;
					StartCoroutine(BotaoSairFase());
				}
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
				if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG)) menuOn = false;
			} else {
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
				// With the menu closed Escape opens it; in the same frame the pause button drawn
				// by a later OnGUI call gets no Escape, so one press does not also pause.
				if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || EscapePressionado()) menuOn = true;
			}
		}
		// The overlay images are drawn after the HUD and menu, so they appear on top of them.
		if (msgs == 1) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
		if (msgs == 2) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
		if (msgs == 3) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
		if (msgs == 4) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
		if (msgs == 5) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
		if (msgs == 6) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
		if (msgs == 7) GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);
	}
	// The score panel is drawn outside the interfacePronta check, as are the defeat and ad panels.
	if (mostrarPontos) {
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);

		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);

		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);

		// The tier image uses the same thresholds as the scoring in Tempo.
		if (pontuacao >= 3500) GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
		if (pontuacao >= 2000 && pontuacao < 3500) GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
		if (pontuacao < 2000) GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
		
		// The reward text follows the key that the coroutines set on first completion: +3 TP the
		// first time, +1 TP on later wins.
		if (PlayerPrefs.HasKey("Fase10Comp")) {
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG); 
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG); 
		}
		else {
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 - Screen.height / 30, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG); 
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 , Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG); 
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "+ tropas liberadas!", interfaceScript.estiloMSG); 
		}
		
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoJogarNovamente());
		}
		
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
		// Escape here is read straight from Input, so it can trigger more than once a frame;
		// saindo makes only the first coroutine act.
		if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoSairFase());
		}

		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoProximaFase());
		}
	}
	// The defeat panel offers only restart and leave; leaving without a win grants no points.
	if (mostrarDerrota) {
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, Screen.height / 5.5f), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
		
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);

		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoJogarNovamente());
		}
		
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
		if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoSairFase());
		}
	}
	// The ad panel is shown while OferecerAnuncio holds the game at timeScale 0.
	if (mensagemAnuncio) {
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
		
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		
		// Repeats the money test from OferecerAnuncio to choose the text and the reward: low money
		// with no aircraft for 2 seconds gives coins, any other trigger gives planet health.
		if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) {
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 120 moedas.", interfaceScript.estiloUI);
			recompensa = 1;
		} 
		else {
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
			recompensa = 2;
		}
		
		
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
		// Accepting restores time, writes 1 to "MostrarAd" and sets confirmar, after which
		// OferecerAnuncio waits for that key to read 2.
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG)) {
			Time.timeScale = 1;
			PlayerPrefs.SetInt("MostrarAd", 1);
			confirmar = true;
			mensagemAnuncio = false;
		}
		
		GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
		// Declining sets viuAnuncio, which stops OferecerAnuncio from offering again for the rest
		// of the stage.
		if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape)) {
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
		}
	}
}

/// <summary>
/// Frame number of the last Escape press already used; -1 so frame 0 is never treated as used.
/// </summary>
private int quadroEscape = -1;

/// <summary>
/// OnGUI runs several times a frame, once per GUI event, and Input.GetKeyDown stays true for the
/// whole frame; storing Time.frameCount lets only the first call in that frame return true.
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
/// Leaves to the "Mundo 1" scene after the fade time; after a win it first adds 3 "Tripu" points
/// and marks the stage complete, or adds 1 if it was already complete.
/// </summary>
public IEnumerator BotaoSairFase () {
	// Buttons and Escape can fire on several OnGUI calls, so without this guard points could be
	// granted twice and two loads started.
	if (saindo) yield break;
	saindo = true;
	// Points are granted only when the score panel is showing, so leaving from the pause menu or
	// the defeat panel gives none.
	if (mostrarPontos) {
		if (PlayerPrefs.HasKey("Fase10Comp")) {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			// Saving before the load keeps the new points even if the app closes during the scene
			// change.
			PlayerPrefs.Save();
			Application.LoadLevel("Mundo 1");
		} else {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu+=3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase10Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Mundo 1");
		}
	} else {
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Mundo 1");
	}
}

/// <summary>
/// Same reward rules as BotaoSairFase, but reloads "Fase 10" to replay the stage.
/// </summary>
public IEnumerator BotaoJogarNovamente () {
	if (saindo) yield break;
	saindo = true;
	if (mostrarPontos) {
		if (PlayerPrefs.HasKey("Fase10Comp")) {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 10");
		} else {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu+=3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase10Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 10");
		}
	} else {
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 10");
	}
}

/// <summary>
/// Called only from the score panel, so it always grants points (3 first time, 1 after) before
/// loading "Fase 11".
/// </summary>
public IEnumerator BotaoProximaFase () {
	if (saindo) yield break;
	saindo = true;
	if (PlayerPrefs.HasKey("Fase10Comp")) {
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu++;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.Save();
		Application.LoadLevel("Fase 11");
	} else {
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu+=3;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.SetString("Fase10Comp", "Completa");
		PlayerPrefs.Save();
		Application.LoadLevel("Fase 11");
	}
}

/// <summary>
/// Runs each frame until the stage is won or lost or an ad offer has been accepted and paid out or
/// declined.
/// </summary>
public void OferecerAnuncio () {
	if (perdeu == false && viuAnuncio == false && ganhou == false) {
		tempoVerificar += 1 * Time.deltaTime;
		tempoTolerancia += 1 * Time.deltaTime;
		// The scene search runs every half second instead of every frame; finding an aircraft
		// restarts the no-aircraft tolerance.
		if (tempoVerificar >= 0.5f) {
			naveEmCena = GameObject.FindWithTag("Aeronave");
			if (naveEmCena != null) {
				tempoTolerancia = 0;
				tempoVerificar = 0;
			} else tempoVerificar = 0;
		}
		// && binds tighter than ||, so this reads (money below 40 and no aircraft for 2 seconds)
		// or planet health at 50 or less; for example money 30 with no aircraft for 2 seconds
		// triggers it, and so does planet health 50 at any money.
		if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50) {
			if (confirmar == false) {
				// Until accepted, play is held at timeScale 0 every frame, which also freezes the
				// timers above.
				Time.timeScale = 0;
				mensagemAnuncio = true;
			} else if (PlayerPrefs.GetInt("MostrarAd") == 2) {
					PlayerPrefs.SetInt("MostrarAd", 0);
					 // Uses the recompensa value last written by the ad panel, then viuAnuncio
					 // makes this a single payout.
					 if (recompensa == 1)  interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 120;
					 else planeta1Script.vida = 100;
					 viuAnuncio = true;
			} 
		}
	}
}
}
