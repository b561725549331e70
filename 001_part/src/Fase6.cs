/*
 * Runs one stage of a wave-defence level: a timed intro of message cards, then five waves of the
 * inimigo1 prefab spawned at x 3.2, then a win or loss screen, all drawn with Unity's
 * immediate-mode GUI. Update drives two per-frame state machines, and both run only once
 * interfaceScript reports interfacePronta. Tempo handles the intro, waves, scoring and defeat, and
 * OferecerAnuncio handles the rewarded-ad offer. OnGUI reads the flags they set (comecou, msgs,
 * mostrarPontos, mostrarDerrota, mensagemAnuncio) to pick which HUD, card or panel to draw, and
 * its buttons start one of three scene-changing coroutines. Best score, score tier, a completion
 * mark and the Tripu reward total live in PlayerPrefs, and the reward is paid when the player
 * leaves a won stage.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Fase6 : MonoBehaviour
{
	/// <summary>
	/// Shared interface object. Its interfacePronta gates all per-frame work, and its
	/// dinheiroAtual, GUI styles and moeda icon feed the HUD, the score and the ad offer.
	/// </summary>
	public InterfaceScript interfaceScript;

	public ValoresJogador valoresJogador;

	/// <summary>
	/// Its vida causes defeat at 0 or below and triggers the ad offer at 50 or below. It also adds
	/// vida*10 to the final score.
	/// </summary>
	public Planeta1 planeta1Script;

	/// <summary>
	/// Only its vida is read here, and it adds vida*10 to the final score.
	/// </summary>
	public Protecao protecaoScript;

	/// <summary>
	/// fadeIn is set just before each scene-change coroutine starts, and tempoFade is how long
	/// those coroutines wait before loading.
	/// </summary>
	public Fades fades;

	public Texture fundoLevas;

	/// <summary>
	/// bordasBrncHor and bordasBrncVert are stretched into 1-pixel lines that outline each box and
	/// button slot drawn in OnGUI.
	/// </summary>
	public Texture bordasBrncHor;

	public Texture bordasBrncVert;

	public Texture missaoCompleta;

	public Texture jogarNovamente;

	/// <summary>
	/// Icon for the next-stage button. It is also used as the resume button while paused and as the
	/// accept button of the ad offer.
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

	/// <summary>
	/// Seconds since the interface became ready; it schedules the intro cards. On a win it is reset
	/// to 0, so it then times the 3-second victory card before scoring.
	/// </summary>
	public float tempo;

	public float tempoLevas;

	/// <summary>
	/// Seconds spent with no tracked enemy. At 3 or more the next wave can spawn, or, once wave 5
	/// is out, the win is declared. It resets to 0 when a tracked enemy disappears or a wave
	/// spawns.
	/// </summary>
	public float tempoSpawn;

	/// <summary>
	/// Seconds since defeat. From 3 to 6 the defeat card shows, and after 6 the defeat panel
	/// appears.
	/// </summary>
	public float tempoPerdeu;

	/// <summary>
	/// Number of waves spawned so far, from 0 to 5. The HUD shows it as n/5, and together with the
	/// leva flags it picks the next wave.
	/// </summary>
	public int levas;

	/// <summary>
	/// Working copy of the stored Tripu total while a coroutine adds the stage reward to it.
	/// </summary>
	public int pontosTripu;

	public Texture msg1;

	public Texture msg2;

	public Texture msg3;

	public Texture msg4;

	public Texture msg5;

	public Texture msg6;

	/// <summary>
	/// Selects the full-width card OnGUI shows: 0 none, 1 to 5 the intro cards msg1 to msg5, 6
	/// missaoCompleta, 7 msg6 after defeat.
	/// </summary>
	public int msgs;

	/// <summary>
	/// True while waves are running. It is set at the end of the intro and cleared by a win or a
	/// defeat, and OnGUI draws the HUD and menu only while it is true.
	/// </summary>
	public bool comecou;

	/// <summary>
	/// Tracks whether the menu's pause toggle has set Time.timeScale to 0, and selects which icon
	/// and action that button has.
	/// </summary>
	public bool pause;

	/// <summary>
	/// Chooses between the expanded right-edge menu column and its small show-menu tab.
	/// </summary>
	public bool menuOn;

	public GameObject inimigo1;

	/// <summary>
	/// leva1 to leva5 each mark one wave as spawned. Each wave needs the previous flag set and its
	/// own flag clear, so waves spawn strictly in order and only once.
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
	/// Set once wave 5 has been cleared for 3 seconds. It stops the intro schedule and the ad offer
	/// and starts scoring.
	/// </summary>
	public bool ganhou;

	/// <summary>
	/// Set when the planet's vida reaches 0 or below and never cleared here; on every later frame
	/// it keeps comecou false.
	/// </summary>
	public bool perdeu;

	/// <summary>
	/// existeInimigo and inimigoPresente track one enemy at a time. While none is tracked, the
	/// reference is filled by a tag search, and the flag turns true on the frame after a search
	/// succeeds.
	/// </summary>
	public bool existeInimigo;

	public GameObject inimigoPresente;

	/// <summary>
	/// Set in the same frame the score is calculated, so the scoring block runs only once. It also
	/// shows the score panel and tells the coroutines the stage was won.
	/// </summary>
	public bool mostrarPontos;

	public bool mostrarDerrota;

	/// <summary>
	/// Final score, added to once on winning. 3500 or more is the high tier, 2000 to 3499 medium,
	/// and under 2000 low.
	/// </summary>
	public int pontuacao;

	/// <summary>
	/// Best score read from PlayerPrefs before this run's score is saved. It is 0 when the key is
	/// absent, since PlayerPrefs.GetInt returns 0 by default.
	/// </summary>
	public int pontuacaoAnterior;

	public Texture pontuacaoBaixa;

	public Texture pontuacaoMedia;

	public Texture pontuacaoAlta;

	/// <summary>
	/// Counts up to 0.5 seconds between searches for an object tagged Aeronave.
	/// </summary>
	public float tempoVerificar;

	/// <summary>
	/// Seconds since the last search that found an Aeronave; it is reset only at those checks. At 2
	/// or more, with money under 40, it triggers the money offer.
	/// </summary>
	public float tempoTolerancia;

	public GameObject naveEmCena;

	/// <summary>
	/// Shows the ad offer panel. It is set together with Time.timeScale 0 and cleared by either of
	/// the panel's buttons.
	/// </summary>
	public bool mensagemAnuncio;

	/// <summary>
	/// Once true, OferecerAnuncio does nothing more, so after a decline or a granted reward the
	/// offer never returns in this run.
	/// </summary>
	public bool viuAnuncio;

	/// <summary>
	/// Set when the offer is accepted. From then on OferecerAnuncio waits for MostrarAd to read 2
	/// instead of showing the panel again.
	/// </summary>
	public bool confirmar;

	/// <summary>
	/// Chosen by the text OnGUI shows: 1 grants 120 money, and any other value restores the
	/// planet's vida to 100.
	/// </summary>
	public int recompensa;

	/// <summary>
	/// Set by the first scene-change coroutine to run, so later calls exit at once. This matters
	/// because the panels read Input.GetKeyDown(KeyCode.Escape) directly, which stays true in every
	/// OnGUI call of that frame and could otherwise pay the reward or load a scene more than once.
	/// </summary>
	private bool trocandoCena;

	/// <summary>
	/// Frame number in which EscapePressionado last reported Escape. It starts at -1 so that no
	/// real frame matches at first.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Resets the wave count and sets the interface's selecaoEstrategia flag. The level itself does
	/// not advance until Update sees interfacePronta.
	/// </summary>
	public virtual void Start()
	{
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}

	/// <summary>
	/// Both state machines, timers included, are skipped until the interface is ready, so tempo
	/// counts from that moment rather than from scene load.
	/// </summary>
	public virtual void Update()
	{
		if (interfaceScript.interfacePronta)
		{
			Tempo();
			OferecerAnuncio();
		}
	}

	/// <summary>
	/// Advances the level each frame in a fixed order: intro schedule, wave tracking and spawning,
	/// one-time scoring after a win, then defeat handling. All timers use Time.deltaTime, so they
	/// stop while Time.timeScale is 0 during a pause or the ad offer.
	/// </summary>
	public virtual void Tempo()
	{
		// flag is always true, so each comparison against it is only a test of that wave flag.
		bool flag = true;
		tempo += 1 * Time.deltaTime;
		// Intro schedule in seconds of tempo. From 2 to 3 card 1 shows, and it stays up until 5
		// because nothing clears it in between; at 5, 6, 7 and 8 the next card replaces it; from 9
		// to 10 the waves start and the card clears. The block is skipped after a win because
		// tempo restarts at 0 then and would replay the intro over the victory card.
		if (!ganhou)
		{
			if (!(tempo < 2f) && !(tempo >= 3))
			{
				msgs = 1;
			}
			if (!(tempo < 5f) && !(tempo >= 6))
			{
				msgs = 2;
			}
			if (!(tempo < 6f) && !(tempo >= 7))
			{
				msgs = 3;
			}
			if (!(tempo < 7f) && !(tempo >= 8))
			{
				msgs = 4;
			}
			if (!(tempo < 8f) && !(tempo >= 9))
			{
				msgs = 5;
			}
			if (!(tempo < 9f) && !(tempo >= 10))
			{
				comecou = true;
				msgs = 0;
			}
		}
		// interfaceBasica is set again on every frame while waves run.
		if (comecou)
		{
			tempoLevas += 1 * Time.deltaTime;
			interfaceScript.interfaceBasica = true;
			// While nothing is tracked, each frame counts tempoSpawn and searches for any object
			// tagged Inimigo, and a found object becomes existeInimigo only on the next frame.
			// When the tracked object is destroyed, Unity's overloaded bool test treats it as
			// null, so tempoSpawn resets and the search resumes. As a result tempoSpawn reaches 3
			// only after 3 seconds in which no tagged enemy was found.
			if (!existeInimigo)
			{
				if (!inimigoPresente)
				{
					tempoSpawn += 1 * Time.deltaTime;
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					// Win: once wave 5 has spawned and 3 seconds pass with no tagged enemy found,
					// the victory card shows and tempo restarts at 0 to time it.
					if (leva5 == flag && !ganhou && !(tempoSpawn < 3f))
					{
						msgs = 6;
						tempo = 0f;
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
			else if (!inimigoPresente)
			{
				tempoSpawn = 0f;
				existeInimigo = false;
			}
			// Wave 1 spawns three enemies at y 1, 0 and -1 on the first frame the waves run, with
			// no 3-second wait.
			if (!existeInimigo && levas == 0 && !leva1)
			{
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 0f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -1f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			// Each later wave needs the previous wave's flag, levas one below its own number, and
			// 3 seconds with no enemy found. Zeroing tempoSpawn makes the next wave wait again and
			// stops its check from passing in the same frame. Sizes are 4, 5, 5 and 6, all at x
			// 3.2 and 1 unit apart in y; wave 2, for example, is at 1.5, 0.5, -0.5 and -1.5.
			if (!existeInimigo && levas == 1 && leva1 == flag && !leva2 && !(tempoSpawn < 3f))
			{
				tempoSpawn = 0f;
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 1.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 0.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -0.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -1.5f), Quaternion.identity);
				leva2 = true;
				levas = 2;
			}
			if (!existeInimigo && levas == 2 && leva2 == flag && !leva3 && !(tempoSpawn < 3f))
			{
				tempoSpawn = 0f;
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 0f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -2f), Quaternion.identity);
				leva3 = true;
				levas = 3;
			}
			if (!existeInimigo && levas == 3 && leva3 == flag && !leva4 && !(tempoSpawn < 3f))
			{
				tempoSpawn = 0f;
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 0f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -2f), Quaternion.identity);
				leva4 = true;
				levas = 4;
			}
			if (!existeInimigo && levas == 4 && leva4 == flag && !leva5 && !(tempoSpawn < 3f))
			{
				tempoSpawn = 0f;
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 2.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 1.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, 0.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -0.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -1.5f), Quaternion.identity);
				UnityEngine.Object.Instantiate(inimigo1, new Vector2(3.2f, -2.5f), Quaternion.identity);
				leva5 = true;
				levas = 5;
			}
		}
		// Scoring runs once, 3 seconds into the victory card, adding 10 points per unit of planet
		// vida, protection vida and money. Example: vida 100, protection 50 and money 200 give
		// 1000 + 500 + 2000 = 3500, the high tier.
		if (ganhou && !mostrarPontos && !(tempo < 3f))
		{
			// Read before any write, so the checks below compare against the best score of earlier
			// runs.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase6");
			msgs = 0;
			pontuacao += planeta1Script.vida * 10;
			pontuacao += protecaoScript.vida * 10;
			pontuacao += interfaceScript.dinheiroAtual * 10;
			// Best score is stored on the first win or when beaten; an equal or lower score leaves
			// it unchanged.
			if (!PlayerPrefs.HasKey("PontosFase6"))
			{
				PlayerPrefs.SetInt("PontosFase6", pontuacao);
			}
			else if (pontuacao > pontuacaoAnterior)
			{
				PlayerPrefs.SetInt("PontosFase6", pontuacao);
			}
			// Tier text is written on the first win, or for the high and medium tiers when the
			// score beats the previous best; the low tier never overwrites an existing tier. Every
			// branch sets mostrarPontos, which ends the scoring block.
			if (pontuacao >= 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase6"))
				{
					PlayerPrefs.SetString("PontuacaoFase6", "Alta");
					mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetString("PontuacaoFase6", "Alta");
					mostrarPontos = true;
				}
				else
				{
					mostrarPontos = true;
				}
			}
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase6"))
				{
					PlayerPrefs.SetString("PontuacaoFase6", "Media");
					mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetString("PontuacaoFase6", "Media");
					mostrarPontos = true;
				}
				else
				{
					mostrarPontos = true;
				}
			}
			if (pontuacao < 2000)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase6"))
				{
					PlayerPrefs.SetString("PontuacaoFase6", "Baixa");
					mostrarPontos = true;
				}
				else
				{
					mostrarPontos = true;
				}
			}
		}
		// Defeat is checked every frame, including before the waves start and after a win.
		if (planeta1Script.vida <= 0)
		{
			perdeu = true;
		}
		// After defeat the waves stop and the HUD is hidden. Before tempoPerdeu reaches 3, msgs
		// keeps whatever it held; from 3 to just under 6 card 7 shows; above 6 the defeat panel
		// replaces it. At exactly 6 neither branch runs.
		if (perdeu)
		{
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
			if (!(tempoPerdeu < 3f) && !(tempoPerdeu >= 6))
			{
				msgs = 7;
			}
			else if (!(tempoPerdeu <= 6f))
			{
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}

	/// <summary>
	/// Draws from the flags that Tempo and OferecerAnuncio set, in this order: HUD and menu,
	/// message card, score panel, defeat panel, ad panel, so later items land on top. Sizes are
	/// fractions of Screen.width and Screen.height, and several use integer division because both
	/// are ints.
	/// </summary>
	public virtual void OnGUI()
	{
		if (interfaceScript.interfacePronta)
		{
			if (comecou)
			{
				// Top HUD row of three slots for planet vida, money and waves. The slots start at
				// x = w/2 - w/2.1, w/2 - w/4.2 and w/2, which for a 1000-pixel width is about 24,
				// 262 and 500, each w/6 wide and h/21 tall. Each label sits w/13.9 to the right of
				// its slot's left edge.
				GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 2.1f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 4.2f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 2.1f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 4.2f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 2.1f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 4.2f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				GUI.Label(new Rect(Screen.width / 2f - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width / 2f - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width / 2f + Screen.width / 13.9f, Screen.height / 2f - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty + levas + "/5", interfaceScript.estiloMSG2);
				// The expanded menu is a column w/12 wide at the right edge. For a 720-pixel
				// height its rows start at 0 (replay, 40 tall), about 47 (pause/resume), 93 (exit)
				// and 140 (hide, 27 tall).
				if (menuOn)
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0f, 1f, Screen.height / 18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f + (float)Screen.height / 18, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, 1f, Screen.height / 18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.7f, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.7f + (float)Screen.height / 18, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.7f, 1f, Screen.height / 18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 3.27f, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 3.27f + (float)Screen.height / 26, Screen.width / 12, 1f), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 3.27f, 1f, Screen.height / 26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0f, Screen.width / 12, Screen.height / 18), jogarNovamente);
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))
					{
						// Time.timeScale is restored first because the coroutine's WaitForSeconds
						// uses scaled time and would not finish while paused.
						Time.timeScale = 1f;
						fades.fadeIn = true;
						StartCoroutine_Auto(BotaoJogarNovamente());
					}
					// Pause and resume share one button. Escape toggles it because
					// EscapePressionado reports Escape only to its first caller each frame, and
					// this button is checked before exit and hide.
					if (!pause)
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
						if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 0f;
							pause = true;
						}
					}
					else
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
						if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1f;
							pause = false;
						}
					}
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
					{
						Time.timeScale = 1f;
						fades.fadeIn = true;
						StartCoroutine_Auto(BotaoSairFase());
					}
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2f - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
					{
						menuOn = false;
					}
				}
				else
				{
					// Collapsed menu: a single tab, h/26 tall, that reopens the column; here
					// Escape opens it.
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0f, Screen.width / 12, Screen.height / 26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0f, Screen.width / 12, Screen.height / 26), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0f, 1f, Screen.height / 26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1f), bordasBrncHor);
					if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0f, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
					{
						menuOn = true;
					}
				}
			}
			// Cards are drawn full width and half the screen tall, starting at h/6 (h/2 - h/3).
			if (msgs == 1)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), msg1);
			}
			if (msgs == 2)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), msg2);
			}
			if (msgs == 3)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), msg3);
			}
			if (msgs == 4)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), msg4);
			}
			if (msgs == 5)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), msg5);
			}
			if (msgs == 6)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), missaoCompleta);
			}
			if (msgs == 7)
			{
				GUI.DrawTexture(new Rect(0f, Screen.height / 2f - Screen.height / 3f, Screen.width, Screen.height / 2), msg6);
			}
		}
		// Score panel: a w/2 by h/3 box at (w/4, h/3) with the tier image above it at h/8. It has
		// three outlined button slots: replay on the left, next stage in the middle and exit on
		// the right.
		if (mostrarPontos)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1f, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1f, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 2f + Screen.height / 9f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 2f + Screen.height / 9f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 2f + Screen.height / 9f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f + (Screen.width / 10 - 1), Screen.height / 2f + Screen.height / 9f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 2f + Screen.height / 9f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 2f + Screen.height / 9f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 2f + Screen.height / 9f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f + (Screen.width / 10 - 1), Screen.height / 2f + Screen.height / 9f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 20f, Screen.height / 2f + Screen.height / 9f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 20f, Screen.height / 2f + Screen.height / 9f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 20f, Screen.height / 2f + Screen.height / 9f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 20f + (Screen.width / 10 - 1), Screen.height / 2f + Screen.height / 9f, 1f, Screen.height / 25), bordasBrncVert);
			// Uses the same thresholds as the scoring in Tempo, so the image matches this run's
			// computed tier.
			if (pontuacao >= 3500)
			{
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			}
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			}
			if (pontuacao < 2000)
			{
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			}
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			// The reward text mirrors what the coroutines add to Tripu: 1 once Fase6Comp exists, 3
			// the first time.
			if (PlayerPrefs.HasKey("Fase6Comp"))
			{
				GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			}
			else
			{
				GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			}
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5.5f, Screen.height / 2f + Screen.height / 9f, Screen.width / 15, Screen.height / 25), jogarNovamente);
			if (GUI.Button(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 2f + Screen.height / 9f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 8.7f, Screen.height / 2f + Screen.height / 9f, Screen.width / 15, Screen.height / 25), sairDaFase);
			// This exit also answers Escape, read directly from Input, so the key leaves the stage
			// from the score panel; trocandoCena stops repeat calls within the same frame.
			if (GUI.Button(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 2f + Screen.height / 9f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoSairFase());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 28f, Screen.height / 2f + Screen.height / 9f, Screen.width / 15, Screen.height / 25), proximaFase);
			if (GUI.Button(new Rect(Screen.width / 2f - Screen.width / 20f, Screen.height / 2f + Screen.height / 9f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoProximaFase());
			}
		}
		// Defeat panel, with the same replay and exit layout as the score panel, set lower and
		// with no next-stage slot. The coroutines pay a reward only when mostrarPontos is set.
		if (mostrarDerrota)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 5f, Screen.width / 2, Screen.height / 5.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 5f, Screen.width / 2, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 5f, 1f, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 5f + Screen.height / 5.5f, Screen.width / 2, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4f + Screen.height / 5f, 1f, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f + (Screen.width / 10 - 1), Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f + (Screen.width / 10 - 1), Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
			GUI.Label(new Rect(Screen.width / 2f - Screen.width / 7.5f, Screen.height / 2f, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
			GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5.5f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
			if (GUI.Button(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 8.7f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			if (GUI.Button(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoSairFase());
			}
		}
		// Ad offer panel, drawn last so it covers everything else while Time.timeScale is 0.
		if (!mensagemAnuncio)
		{
			return;
		}
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 6.2f, Screen.width / 2, 1f), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 6.2f, 1f, Screen.height / 4.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4f + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1f), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4f + Screen.height / 6.2f, 1f, Screen.height / 4.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, 1f), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5f + (Screen.width / 10 - 1), Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, 1f), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f + Screen.height / 25f, Screen.width / 10, 1f), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 10f + (Screen.width / 10 - 1), Screen.height / 4f + Screen.height / 3.1f, 1f, Screen.height / 25), bordasBrncVert);
		// Uses the same money rule as OferecerAnuncio. Money under 40 with 2 seconds since an
		// Aeronave was last found offers 120 money (recompensa 1); otherwise, including the
		// planet-vida trigger, the planet revive is offered (recompensa 2). If both hold, the
		// money reward is chosen.
		if (interfaceScript.dinheiroAtual < 40 && !(tempoTolerancia < 2f))
		{
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4f + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 120 moedas.", interfaceScript.estiloUI);
			recompensa = 1;
		}
		else
		{
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4f + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
			recompensa = 2;
		}
		GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.width / 5.5f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
		// Accepting writes MostrarAd 1 and sets confirmar. OferecerAnuncio grants the reward
		// later, once MostrarAd reads 2.
		if (GUI.Button(new Rect(Screen.width / 2f - Screen.width / 5f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
		{
			Time.timeScale = 1f;
			PlayerPrefs.SetInt("MostrarAd", 1);
			confirmar = true;
			mensagemAnuncio = false;
		}
		GUI.DrawTexture(new Rect(Screen.width / 2f + Screen.width / 8.7f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
		// Declining, by button or Escape, sets viuAnuncio, so the offer is not shown again in this
		// run.
		if (GUI.Button(new Rect(Screen.width / 2f + Screen.width / 10f, Screen.height / 4f + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 1f;
			viuAnuncio = true;
			mensagemAnuncio = false;
		}
	}

	/// <summary>
	/// Loads the Mundo 1 scene after the fade time. If the stage was won, it first adds the Tripu
	/// reward: 1 when Fase6Comp already exists, otherwise 3, and it then sets Fase6Comp to Completa
	/// so the larger reward is paid only once. The reward is written after the wait and saved just
	/// before the load.
	/// </summary>
	public virtual IEnumerator BotaoSairFase()
	{
		if (trocandoCena)
		{
			yield break;
		}
		trocandoCena = true;
		if (mostrarPontos && PlayerPrefs.HasKey("Fase6Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Mundo 1");
		}
		else if (mostrarPontos)
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase6Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Mundo 1");
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}

	/// <summary>
	/// Follows the same guard and reward rule as BotaoSairFase, but reloads Fase 6.
	/// </summary>
	public virtual IEnumerator BotaoJogarNovamente()
	{
		if (trocandoCena)
		{
			yield break;
		}
		trocandoCena = true;
		if (mostrarPontos && PlayerPrefs.HasKey("Fase6Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 6");
		}
		else if (mostrarPontos)
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase6Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 6");
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 6");
		}
	}

	/// <summary>
	/// Always pays the reward, since in this class it is started only from the score panel, then
	/// loads Fase 7. A first completion adds 3 Tripu and sets Fase6Comp, and any later one adds 1.
	/// </summary>
	public virtual IEnumerator BotaoProximaFase()
	{
		if (trocandoCena)
		{
			yield break;
		}
		trocandoCena = true;
		if (PlayerPrefs.HasKey("Fase6Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 7");
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase6Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 7");
		}
	}

	/// <summary>
	/// Decides when to pause the game and offer a rewarded ad, and grants the reward after one is
	/// accepted. It stops for good after a win, a defeat or viuAnuncio.
	/// </summary>
	public virtual void OferecerAnuncio()
	{
		if (!perdeu && !viuAnuncio && !ganhou)
		{
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			// Searches for an Aeronave every 0.5 seconds. Finding one restarts tempoTolerancia, so
			// tempoTolerancia measures the time since one was last found at these checks.
			if (!(tempoVerificar < 0.5f))
			{
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if (naveEmCena != null)
				{
					tempoTolerancia = 0f;
					tempoVerificar = 0f;
				}
				else
				{
					tempoVerificar = 0f;
				}
			}
			// && binds tighter than ||, so the trigger is either money under 40 with 2 seconds
			// since an Aeronave was found, or planet vida of 50 or below. Example: money 30 with
			// tempoTolerancia 2.1 triggers it; money 30 with an Aeronave found 1 second ago does
			// not, unless vida is 50 or less.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50)
			{
				// Before acceptance, the trigger pauses time and shows the panel on every frame it
				// holds; deltaTime is then 0, so the timers above freeze too.
				if (!confirmar)
				{
					Time.timeScale = 0f;
					mensagemAnuncio = true;
				}
				else if (PlayerPrefs.GetInt("MostrarAd") == 2)
				{
					PlayerPrefs.SetInt("MostrarAd", 0);
					if (recompensa == 1)
					{
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 120;
					}
					else
					{
						planeta1Script.vida = 100;
					}
					viuAnuncio = true;
				}
			}
		}
	}

	/// <summary>
	/// Reports an Escape press to at most one caller per frame. Input.GetKeyDown stays true for the
	/// whole frame while OnGUI runs several times in it, so recording Time.frameCount keeps one
	/// press from triggering several menu buttons.
	/// </summary>
	private bool EscapePressionado()
	{
		if (!Input.GetKeyDown(KeyCode.Escape) || quadroEscape == Time.frameCount)
		{
			return false;
		}
		quadroEscape = Time.frameCount;
		return true;
	}

	public virtual void Main()
	{
	}
}
