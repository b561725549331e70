/*
 * Runs one Unity level as a timed state machine: Update, once the shared interface reports ready,
 * advances Tempo (intro messages, ten enemy waves, win scoring and loss detection) and then
 * OferecerAnuncio (a one-time offer of a reward for watching an ad). OnGUI reads the same fields
 * every frame to draw the HUD, the slide-out menu, the overlay messages and the score, defeat and
 * ad dialogs. Its buttons start coroutines that fade out, credit the persistent "Tripu" counter
 * when a win is on screen, and load another scene. The methods share state only through fields:
 * msgs picks the overlay, comecou, ganhou and perdeu mark the phase, and levas with the leva flags
 * make the waves spawn strictly in order. Best score, rating, completion and the ad handshake are
 * kept in PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections;

public class Fase13 : MonoBehaviour {
	
	/// <summary>
	/// Shared interface component. This script reads its interfacePronta, dinheiroAtual, moeda
	/// texture and GUI styles, and sets its interfaceBasica and selecaoEstrategia flags.
	/// </summary>
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// Its vida is used three ways: at or below 0 it ends the level as a loss, at or below 50 it
	/// triggers the ad offer, and at the win it adds vida times 10 to the score.
	/// </summary>
	public Planeta1 planeta1Script;
	/// <summary>
	/// Only its vida is read, and only once, when the win score is computed (vida times 10).
	/// </summary>
	public Protecao protecaoScript;
	/// <summary>
	/// fadeIn is raised before every scene change, and tempoFade is how many seconds each coroutine
	/// waits before loading the next scene.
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
	/// Seconds since the scene started; it drives the intro messages. It is reset to 0 on a win so
	/// that it then times the 3 seconds of the mission-complete message.
	/// </summary>
	public float tempo = 0.0f;
	public float tempoLevas = 0.0f;
	/// <summary>
	/// Seconds spent with no tracked enemy. Spawning waves 2 to 10 and declaring the win each need
	/// 3 of these seconds. It is reset by every spawn and whenever the tracked enemy disappears.
	/// </summary>
	public float tempoSpawn = 0.0f;
	/// <summary>
	/// Seconds since the loss. It schedules the loss message (3 to 6 s) and then the defeat dialog
	/// (after 6 s).
	/// </summary>
	public float tempoPerdeu = 0.0f;
	/// <summary>
	/// Waves spawned so far, from 0 to 10, shown in the HUD as "n/10". Each spawn block requires
	/// the exact previous count.
	/// </summary>
	public int levas = 0;
	/// <summary>
	/// Scratch copy of the "Tripu" preference, used while a coroutine adds the level reward to it.
	/// </summary>
	public int pontosTripu;
	public Vector2 posicEsquerda;
	public Vector2 posicMeio;
	public Vector2 posicDireita;
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Selects the full-width overlay drawn by OnGUI: 0 shows none, 1 to 5 show msg1 to msg5, 6
	/// shows missaoCompleta and 7 shows msg6.
	/// </summary>
	public int msgs = 0;
	/// <summary>
	/// True while the waves are running. The HUD and the slide-out menu are drawn only while it is
	/// set.
	/// </summary>
	public bool comecou = false;
	/// <summary>
	/// Mirrors Time.timeScale being 0 from the pause button, and chooses which icon and action that
	/// menu slot shows.
	/// </summary>
	public bool pause = false;
	public bool menuOn = false;
	public GameObject inimigo1;
	public GameObject inimigo2;
	/// <summary>
	/// Each flag is set once, when its wave spawns. Together with levas it keeps every spawn block
	/// to a single run, and only after the previous wave.
	/// </summary>
	public bool leva1 = false;
	public bool leva2 = false;
	public bool leva3 = false;
	public bool leva4 = false;
	public bool leva5 = false;
	public bool leva6 = false;
	public bool leva7 = false;
	public bool leva8 = false;
	public bool leva9 = false;
	public bool leva10 = false;
	/// <summary>
	/// Set once the last wave is cleared. It stops the intro schedule and the ad offer, and it
	/// starts the score sequence.
	/// </summary>
	public bool ganhou = false;
	public bool perdeu = false;
	/// <summary>
	/// Both fields track one enemy at a time. inimigoPresente holds whatever FindWithTag returned,
	/// and existeInimigo turns true one frame after a non-null result. Unity's null test then
	/// reports that enemy's destruction.
	/// </summary>
	public bool existeInimigo = false;
	public GameObject inimigoPresente;
	/// <summary>
	/// Raised in the same frame the score is stored. It opens the score dialog and makes the
	/// coroutines grant the reward.
	/// </summary>
	public bool mostrarPontos = false;
	public bool mostrarDerrota = false;
	/// <summary>
	/// The win total is added once to whatever value the field already holds. It also picks the
	/// medal that OnGUI draws.
	/// </summary>
	public int pontuacao;
	/// <summary>
	/// Best score read from "PontosFase13". If no best is stored, the field keeps its previous
	/// value.
	/// </summary>
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	/// <summary>
	/// Counts up to 0.5 s between searches for an "Aeronave"-tagged object.
	/// </summary>
	public float tempoVerificar = 0.0f;
	/// <summary>
	/// Seconds since an "Aeronave" was last found, measured in 0.5 s steps. Low money only triggers
	/// the ad after 2 such seconds.
	/// </summary>
	public float tempoTolerancia = 0.0f;
	public GameObject naveEmCena;
	/// <summary>
	/// mensagemAnuncio shows the ad prompt. viuAnuncio ends all offers, whether the ad was watched
	/// or refused. confirmar means the player accepted and the reward is pending.
	/// </summary>
	public bool mensagemAnuncio = false;
	public bool viuAnuncio = false;
	public bool confirmar = false;
	/// <summary>
	/// Chosen by OnGUI from the prompt text it drew: 1 pays 160 coins, 2 restores the planet's vida
	/// to 100.
	/// </summary>
	public int recompensa;

	/// <summary>
	/// The three Vector2 positions are written here in code, so they replace any inspector values:
	/// x = -3, 0 and 3, all at y = 5.3.
	/// </summary>
	public void Start () {
	
		posicEsquerda = new Vector2 (-3, 5.3f);
		posicMeio = new Vector2 (0, 5.3f);
		posicDireita = new Vector2 (3, 5.3f);

		levas = 0;
		interfaceScript.selecaoEstrategia = true;

	}

	/// <summary>
	/// Frame number of the last Escape press that a handler consumed. It starts at -1, so the first
	/// press is always accepted.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true for at most one call per frame while Escape is down. OnGUI runs more than once
	/// per frame, so without this guard a single press would open the menu during one call and
	/// trigger the first menu button during the next call of the same frame.
	/// </summary>
	private bool EscapePressionado ()
	{
		if (Input.GetKeyDown (KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Nothing advances until the interface is ready. Tempo runs before OferecerAnuncio, so a win
	/// or loss set this frame already blocks the offer.
	/// </summary>
	public void Update () {

		if (interfaceScript.interfacePronta)
		{
			Tempo();
			OferecerAnuncio();
		}

	}

	/// <summary>
	/// Called each frame from Update. The blocks below run in a fixed order: intro schedule, waves,
	/// win scoring, then loss. Because the loss block runs last, its comecou = false overrides
	/// anything set earlier in the frame.
	/// </summary>
	public void Tempo ()
	{
		// Used only as the literal true in the wave conditions.
		bool sim = true;
		
		tempo = tempo + (1 * Time.deltaTime);
		
		// Intro schedule with one-second windows. Nothing clears msgs between 3 and 5 s, so msg1
		// stays on screen until msg2 replaces it at 5 s. Example: at tempo 4.2 msgs is still 1.
		if (ganhou == false)
		{
			if (tempo >= 2 && tempo < 3)
				msgs = 1;
			if (tempo >= 5 && tempo < 6)
				msgs = 2;
			if (tempo >= 6 && tempo < 7)
				msgs = 3;
			if (tempo >= 7 && tempo < 8)
				msgs = 4;
			if (tempo >= 8 && tempo < 9)
				msgs = 5;
			// The waves start in the first frame that lands in this window. The flag is never
			// cleared here afterwards, even though tempo keeps growing.
			if (tempo >= 9 && tempo < 10)
			{
				comecou = true;
				msgs = 0;
			}
		}
		
		if (comecou == true)
		{
			// The HUD flag on the interface is raised again every frame while the waves run. The
			// win and loss paths clear it.
			tempoLevas = tempoLevas + (1 * Time.deltaTime);
			interfaceScript.interfaceBasica = true;

			if (existeInimigo == false)
			{
				// No enemy is tracked yet. Time with an empty field accumulates, and a new search
				// is made each frame.
				if (inimigoPresente == null)
				{
					tempoSpawn = tempoSpawn + (1 * Time.deltaTime);
					inimigoPresente = GameObject.FindWithTag("Inimigo");

					// Win check. The tenth wave must have spawned, and FindWithTag must have come
					// back empty for 3 straight seconds. Resetting tempo here starts the 3 second
					// delay before scoring.
					if (leva10 == sim && ganhou == false && tempoSpawn >= 3)
					{
						msgs = 6;
						tempo = 0;
						ganhou = true;
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}
				else
					existeInimigo = true;
			}
			else if (inimigoPresente == null)
			{
				// The tracked enemy was destroyed, so the empty-field timer restarts even if other
				// enemies remain. The next frame then searches for another enemy.
				tempoSpawn = 0;
				existeInimigo = false;
			}

			// The first wave needs no 3 second wait and spawns in the first frame after the start.
			// FindWithTag sees these enemies from the next frame on.
			if (existeInimigo == false && levas == 0 && leva1 == false)
			{
				Instantiate (inimigo2, new Vector2 (-3.2f, 1f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 0f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -1f), Quaternion.identity);
				
				leva1 = true;
				levas = 1;
			}
			
			// Waves 2 to 10 share one pattern: no enemy found, levas equal to the previous wave,
			// the previous flag set, this flag clear, and 3 empty seconds. Each block resets
			// tempoSpawn, so the block after it fails its 3 second test and at most one wave
			// spawns per frame.
			if (existeInimigo == false && levas == 1 && leva1 == sim && leva2 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo1, new Vector2 (-3.2f, 2f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 1f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 0f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -1f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, -2f), Quaternion.identity);

				leva2 = true;
				levas = 2;
			}
			
			// Enemies come from the left column at x = -3.2 and, from this wave on, also from the
			// top and bottom edges at y = 5.3 and -5.3.
			if (existeInimigo == false && levas == 2 && leva2 == sim && leva3 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo2, new Vector2 (0, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 1f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 0f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, -1f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, -5.3f), Quaternion.identity);

				leva3 = true;
				levas = 3;
			}
			
			if (existeInimigo == false && levas == 3 && leva3 == sim && leva4 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo2, new Vector2 (0.5f, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-0.5f, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 1f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 0f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, -1f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-0.5f, -5.3f), Quaternion.identity);
				
				leva4 = true;
				levas = 4;
			}
			
			if (existeInimigo == false && levas == 4 && leva4 == sim && leva5 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo1, new Vector2 (0.5f, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-0.5f, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 1f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 0f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -1f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-0.5f, -5.3f), Quaternion.identity);
				
				leva5 = true;
				levas = 5;
			}
			
			// Waves 6 to 10 each spawn ten enemies: three at the top, four at x = -3.2 (y between
			// -1.5 and 1.5) and three at the bottom. The waves differ only in which prefab each
			// slot uses.
			if (existeInimigo == false && levas == 5 && leva5 == sim && leva6 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo1, new Vector2 (1, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (0, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-1, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 1.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -1.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (1, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (0, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-1, -5.3f), Quaternion.identity);
				
				leva6 = true;
				levas = 6;
			}
			
			if (existeInimigo == false && levas == 6 && leva6 == sim && leva7 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo1, new Vector2 (1, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-1, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 1.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -0.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, -1.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (1, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-1, -5.3f), Quaternion.identity);
				
				leva7 = true;
				levas = 7;
			}
			
			if (existeInimigo == false && levas == 7 && leva7 == sim && leva8 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo2, new Vector2 (1, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-1, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 1.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -1.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (1, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-1, -5.3f), Quaternion.identity);
				
				leva8 = true;
				levas = 8;
			}
			
			if (existeInimigo == false && levas == 8 && leva8 == sim && leva9 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo2, new Vector2 (1, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-1, 5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 1.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, 0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -0.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-3.2f, -1.5f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (1, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (0, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2 (-1, -5.3f), Quaternion.identity);
				
				leva9 = true;
				levas = 9;
			}
			
			// After this wave, only the win check in the empty-field branch can move the level
			// forward.
			if (existeInimigo == false && levas == 9 && leva9 == sim && leva10 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate (inimigo1, new Vector2 (1, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (0, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-1, 5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 1.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, 0.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, -0.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-3.2f, -1.5f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (1, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (0, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2 (-1, -5.3f), Quaternion.identity);

				leva10 = true;
				levas = 10;
			}
		}
		
		// Runs 3 seconds after the win. Every rating branch below sets mostrarPontos, so the score
		// is added and saved exactly once.
		if (ganhou == true && mostrarPontos == false)
		{
			if (tempo >= 3)
			{
				msgs = 0;

				// Example: planet vida 100, protection vida 100 and 150 coins give 1000 + 1000 +
				// 1500 = 3500, which is an "Alta" rating.
				pontuacao += planeta1Script.vida * 10;
				pontuacao += protecaoScript.vida * 10;
				pontuacao += interfaceScript.dinheiroAtual * 10;
				
				// The best score is written only when none is stored or when the new total is
				// higher.
				if (PlayerPrefs.HasKey ("PontosFase13") == false)
					PlayerPrefs.SetInt ("PontosFase13", pontuacao);
				else
				{
					pontuacaoAnterior = PlayerPrefs.GetInt ("PontosFase13");
					
					if (pontuacao > pontuacaoAnterior)
						PlayerPrefs.SetInt ("PontosFase13", pontuacao);
				}
				
				// Rating bands: at least 3500 is "Alta", 2000 to 3499 is "Media", and below 2000
				// is "Baixa". A stored rating is overwritten only if this run beat the stored best
				// score.
				if (pontuacao >= 3500)
				{
					if (PlayerPrefs.HasKey ("PontuacaoFase13") == false)
					{
						PlayerPrefs.SetString ("PontuacaoFase13", "Alta");
						mostrarPontos = true;
					}
					else if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString ("PontuacaoFase13", "Alta");
						mostrarPontos = true;
					}
					else
						mostrarPontos = true;
				}
				
				if (pontuacao >= 2000 && pontuacao < 3500)
				{
					if (PlayerPrefs.HasKey ("PontuacaoFase13") == false)
					{
						PlayerPrefs.SetString ("PontuacaoFase13", "Media");
						mostrarPontos = true;
					}
					else if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString ("PontuacaoFase13", "Media");
						mostrarPontos = true;
					}
					else
						mostrarPontos = true;
				}
				
				// "Baixa" is written only when no rating exists yet, so it never replaces an
				// earlier rating.
				if (pontuacao < 2000)
				{
					if (PlayerPrefs.HasKey ("PontuacaoFase13") == false)
					{
						PlayerPrefs.SetString ("PontuacaoFase13", "Baixa");
						mostrarPontos = true;
					}
					else
						mostrarPontos = true;
				}
			}
		}
		
		// Checked every frame in every phase, not only while the waves run.
		if (planeta1Script.vida <= 0)
			perdeu = true;
		
		// Stops the waves and hides the HUD again every frame from the loss on. tempoPerdeu then
		// sequences the loss message and the dialog.
		if (perdeu == true)
		{
			comecou = false;
			interfaceScript.interfaceBasica = false;
			
			tempoPerdeu = tempoPerdeu + (1 * Time.deltaTime);
			
			// From 0 to 3 s msgs keeps its current value. At exactly 6 s neither branch matches,
			// and the dialog appears on the next frame.
			if (tempoPerdeu >= 3 && tempoPerdeu < 6)
				msgs = 7;
			else if (tempoPerdeu > 6)
			{
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}
		
	/// <summary>
	/// Unity may call this several times per frame. That is why Escape goes through
	/// EscapePressionado and not through raw key checks.
	/// </summary>
	public void OnGUI ()
	{
		// The HUD, the menu and the overlays need the interface to be ready. The score, defeat and
		// ad dialogs below are drawn regardless.
		if (interfaceScript.interfacePronta)
		{
			if (comecou == true)
			{
				// Three HUD cells across the top-left half of the screen. Example on 1920x1080: x
				// = 960 - 1920/2.1 ≈ 45.7, 960 - 1920/4.2 ≈ 502.9 and 960; y = 540 - 1080/2.1 ≈
				// 25.7. Each cell is 320x51 pixels.
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 6,
				                       Screen.height / 21), iconFundos);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 6,
				                       Screen.height / 21), iconFundos);
				
				GUI.DrawTexture (new Rect (Screen.width / 2,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 6,
				                       Screen.height / 21), iconFundos);
				
				// The icon sits in the left part of each cell, w/15 wide and scaled to fit.
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 15,
				                       Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 15,
				                       Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 15,
				                       Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				// These three icon draws repeat the draws just above with the same rectangles and
				// textures.
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 15,
				                       Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 15,
				                       Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
			
				GUI.DrawTexture (new Rect (Screen.width / 2,
				                       Screen.height / 2 - Screen.height / 2.1f,
				                       Screen.width / 15,
				                       Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				
				// Each value label is shifted right by w/13.9, so it starts past the icon, which
				// is w/15 wide.
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 2.1f + (Screen.width / 13.9f),
				                 Screen.height / 2 - Screen.height / 2.1f,
				                 Screen.width / 6,
				                 Screen.height / 21), String.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4.2f + (Screen.width / 13.9f),
				                 Screen.height / 2 - Screen.height / 2.1f,
				                 Screen.width / 6,
				                 Screen.height / 21), String.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				
				GUI.Label (new Rect (Screen.width / 2 + (Screen.width / 13.9f),
				                 Screen.height / 2 - Screen.height / 2.1f,
				                 Screen.width / 6,
				                 Screen.height / 21), String.Empty + levas + "/10", interfaceScript.estiloMSG2);
				
				// The menu is a column at the right edge, w/12 wide. On 1080 pixels of height its
				// slots are at y = 0 (height 60), about 70.4 (60), 140 (60) and about 209.7 (about
				// 41.5). Each slot draws its background and 1 pixel borders first, then its icon,
				// then an invisible button over the same rectangle.
				if (menuOn == true)
				{
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       Screen.width / 12,
					                       Screen.height / 18), fundoLevas);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       1,
					                       Screen.height / 18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 18,
					                       Screen.width / 12,
					                       1), bordasBrncHor);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.3f,
					                       Screen.width / 12,
					                       Screen.height / 18), fundoLevas);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.3f,
					                       Screen.width / 12,
					                       1), bordasBrncHor);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18,
					                       Screen.width / 12,
					                       1), bordasBrncHor);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.3f,
					                       1,
					                       Screen.height / 18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.7f,
					                       Screen.width / 12,
					                       Screen.height / 18), fundoLevas);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.7f,
					                       Screen.width / 12,
					                       1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18,
					                       Screen.width / 12,
					                       1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.7f,
					                       1,
					                       Screen.height / 18), bordasBrncVert);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 3.27f,
					                       Screen.width / 12,
					                       Screen.height / 26), fundoLevas);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 3.27f,
					                       Screen.width / 12,
					                       1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26,
					                       Screen.width / 12,
					                       1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 3.27f,
					                       1,
					                       Screen.height / 26), bordasBrncVert);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       Screen.width / 12,
					                       Screen.height / 18), jogarNovamente);

					// The button has empty text and uses the interface's message style, so only
					// the texture drawn above is visible.
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       Screen.width / 12,
					                       Screen.height / 18), String.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
			
					// Escape is checked in this slot before the exit and hide slots. When the menu
					// is open, an Escape press toggles pause, and the later Escape checks in this
					// menu get false for that frame.
					if (pause == false)
					{
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
						                       Screen.height / 2 - Screen.height / 2.3f,
						                       Screen.width / 12,
						                       Screen.height / 18), botaoPause);
	
						if (GUI.Button (new Rect (Screen.width - Screen.width / 12,
						                       Screen.height / 2 - Screen.height / 2.3f,
						                       Screen.width / 12,
						                       Screen.height / 18), String.Empty, interfaceScript.estiloMSG) || EscapePressionado ())
						{
							// A time scale of 0 also freezes Time.deltaTime, so every timer in
							// Tempo and OferecerAnuncio stops while paused.
							Time.timeScale = 0;
							pause = true;
						}
					}
					else
					{
						// While paused, this slot draws the proximaFase texture and resumes play
						// instead of pausing.
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.3f,
					                       Screen.width / 12,
					                       Screen.height / 18), proximaFase);

						if (GUI.Button (new Rect (Screen.width - Screen.width / 12,
						                       Screen.height / 2 - Screen.height / 2.3f,
						                       Screen.width / 12,
						                       Screen.height / 18), String.Empty, interfaceScript.estiloMSG) || EscapePressionado ())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.7f,
					                       Screen.width / 12,
					                       Screen.height / 18), sairDaFase);

					// fadeIn is raised before the coroutine starts, so the fade runs during the
					// coroutine's wait.
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 2.7f,
					                       Screen.width / 12,
					                       Screen.height / 18), String.Empty, interfaceScript.estiloMSG) || EscapePressionado ())
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 3.27f,
					                       Screen.width / 12,
					                       Screen.height / 26), esconderMenu);

					if (GUI.Button (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 2 - Screen.height / 3.27f,
					                       Screen.width / 12,
					                       Screen.height / 26), String.Empty, interfaceScript.estiloMSG) || EscapePressionado ())
						menuOn = false;
				}
				else
				{
					// Collapsed menu: one short tab at the top right, h/26 tall. Clicking it or
					// pressing Escape opens the full column.
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       Screen.width / 12,
					                       Screen.height / 26), fundoLevas);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       Screen.width / 12,
					                       Screen.height / 26), mostrarMenu);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       1,
					                       Screen.height / 26), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12,
					                       Screen.height / 26,
					                       Screen.width / 12,
					                       1), bordasBrncHor);

					if (GUI.Button (new Rect (Screen.width - Screen.width / 12,
					                       0,
					                       Screen.width / 12,
					                       Screen.height / 26), String.Empty, interfaceScript.estiloMSG) || EscapePressionado ())
						menuOn = true;
				}
			}
			
			// Overlay band across the full width, from y = h/6 down to 2h/3.
			if (msgs == 1)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
			if (msgs == 2)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
			if (msgs == 3)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
			if (msgs == 4)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
			if (msgs == 5)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
			if (msgs == 6)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
			// Code 7 is the loss message, and it uses the msg6 texture.
			if (msgs == 7)
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);
		}
			
		// Score dialog, w/2 by h/3, centred. It has three bordered button cells at w/2 - w/5, w/2
		// - w/20 and w/2 + w/10, each w/10 wide.
		if (mostrarPontos == true)
		{
			//Mostrar pontos caixa
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			
			//Mostrar pontos borda botoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			//Mostrar pontos medalha
			if (pontuacao >= 3500)
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			// Same rating bands as the saved rating.
			if (pontuacao >= 2000 && pontuacao < 3500)
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			if (pontuacao < 2000)
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			
			//Mostrar pontos guts
			GUI.Label (new Rect (Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			// The text matches what the coroutines credit: 1 point if "Fase13Comp" already exists,
			// otherwise 3.
			if	(PlayerPrefs.HasKey ("Fase13Comp") == true)
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);

			//Mostrar pontos botoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
			// Restart. Because mostrarPontos is set, the coroutine grants the reward before it
			// reloads the level.
			if(GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
			// Exit, also bound to Escape, which is taken only once per frame.
			if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG) || EscapePressionado ())
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
			// Continue to the next level. That coroutine always grants the reward.
			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		// Defeat dialog. The exit button reads Escape directly, without the once-per-frame guard.
		if (mostrarDerrota == true)
		{
			//Mostrar derrota caixa
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, Screen.height / 5.5f), fundoLevas);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f , Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
			
			//Mostrar derrota borda botoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			//Mostrar derrota guts
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!" , interfaceScript.estiloMSG);
			
			//Mostrar derrota botoes
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
			if(GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			// mostrarPontos is false here, so the coroutine restores the time scale and grants no
			// reward.
			if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG) || (Input.GetKeyDown (KeyCode.Escape)))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		// Ad prompt, opened by OferecerAnuncio with the time scale at 0. Both buttons set the time
		// scale back to 1 and close the prompt.
		if (mensagemAnuncio == true)
		{
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f , Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);

			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// Uses the same money-and-tolerance test as OferecerAnuncio. When money is low and the
			// planet is low at the same time, this branch wins, so the coin reward takes priority.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 160 moedas.", interfaceScript.estiloUI);
				
				// The reward type is decided here, at draw time. OferecerAnuncio pays whichever
				// value was drawn last.
				recompensa = 1;
			}
			else
			{
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				
				recompensa = 2;
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
			// Accept. It writes 1 to "MostrarAd" and sets confirmar. OferecerAnuncio then waits
			// for that preference to read 2 before paying.
			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG))
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt ("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}

			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			// Refuse, also bound to Escape. Setting viuAnuncio here ends the offers for the rest
			// of the level.
			if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), String.Empty, interfaceScript.estiloMSG) || (Input.GetKeyDown (KeyCode.Escape)))
			{
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	/// <summary>
	/// Leaves to the "Mundo 1" scene after the fade. With the score dialog open, it first adds 1
	/// point to "Tripu", or 3 points plus the "Fase13Comp" marker the first time the level is
	/// completed.
	/// </summary>
	public IEnumerator BotaoSairFase ()
	{
		if (mostrarPontos == true)
		{
			// "Fase13Comp" only needs to exist. Its string value is never read here.
			if (PlayerPrefs.HasKey ("Fase13Comp") == true)
			{
				// WaitForSeconds uses scaled time. This path is reached only after a win, when the
				// waves and the pause menu are no longer drawn.
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
				pontosTripu += 1;
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				// PlayerPrefs.Save runs before the load, so the credited points are written to
				// disk before the scene changes.
				Application.LoadLevel ("Mundo 1");
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.SetString ("Fase13Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel ("Mundo 1");
			}
		}
		else
		{
			// The time scale is restored first. Otherwise, after a pause (time scale 0), the
			// scaled WaitForSeconds would never finish and the scene would never load.
			Time.timeScale = 1;
			yield return new WaitForSeconds (fades.tempoFade);
			Application.LoadLevel ("Mundo 1");
		}
	}
	
	/// <summary>
	/// Same reward rule as BotaoSairFase, but it reloads "Fase 13" itself.
	/// </summary>
	public IEnumerator BotaoJogarNovamente ()
	{
		if (mostrarPontos == true)
		{
			if (PlayerPrefs.HasKey ("Fase13Comp") == true)
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
				pontosTripu += 1;
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				Application.LoadLevel ("Fase 13");
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.SetString ("Fase13Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel ("Fase 13");
			}
		}
		else
		{
			// The time scale is restored before the wait, for the same reason as on exit.
			Time.timeScale = 1;
			yield return new WaitForSeconds (fades.tempoFade);
			Application.LoadLevel ("Fase 13");
		}
	}
	
	/// <summary>
	/// Reached only from the score dialog, so it always grants the reward before it loads "Fase
	/// 14".
	/// </summary>
	public IEnumerator BotaoProximaFase ()
	{
		if (PlayerPrefs.HasKey ("Fase13Comp") == true)
		{
			yield return new WaitForSeconds (fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt ("Tripu");
			pontosTripu += 1;
			PlayerPrefs.SetInt ("Tripu", pontosTripu);
			
			PlayerPrefs.Save();
			
			Application.LoadLevel ("Fase 14");
		}
		else
		{
			yield return new WaitForSeconds (fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt ("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt ("Tripu", pontosTripu);
			
			PlayerPrefs.SetString ("Fase13Comp", "Completa");
			
			PlayerPrefs.Save();
			
			Application.LoadLevel ("Fase 14");
		}
	}

	/// <summary>
	/// Runs each frame until the level is won or lost, or until an ad was watched or refused.
	/// </summary>
	public void OferecerAnuncio ()
	{
		if (perdeu == false && viuAnuncio == false && ganhou == false)
		{
			// Both timers use scaled time, so they stop while the prompt has the time scale at 0.
			tempoVerificar = tempoVerificar + (1 * Time.deltaTime);
			tempoTolerancia = tempoTolerancia + (1 * Time.deltaTime);
			
			// Searches for "Aeronave" every 0.5 s, not every frame. Finding one restarts the
			// tolerance count, so low money triggers the offer only after about 2 s with none
			// present.
			if (tempoVerificar >= 0.5f)
			{
				naveEmCena = GameObject.FindWithTag ("Aeronave");
				
				if (naveEmCena != null)
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else
					tempoVerificar = 0;
			}
			
			// Trigger: money below 40 with no aircraft seen for 2 s, or planet vida at or below
			// 50. Example: 30 coins and 2.5 s with no aircraft triggers the offer.
			if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50)
			{
				// Before the player accepts, the game freezes and the prompt is shown again every
				// frame while the trigger holds.
				if (confirmar == false)
				{
						Time.timeScale = 0;
						mensagemAnuncio = true;
				}
				else
				{
					// After acceptance, the reward waits for "MostrarAd" to read 2. The payout is
					// checked only while the trigger condition still holds.
					if (PlayerPrefs.GetInt ("MostrarAd") == 2)
					{
						// The preference is reset to 0 before paying, so the handshake completes
						// once.
						PlayerPrefs.SetInt ("MostrarAd", 0);
						
						// Reward 1 adds 160 coins. Any other value sets the planet's vida to
						// exactly 100, whatever it was.
						if (recompensa == 1)
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 160;
						else
							planeta1Script.vida = 100;
						
						// Ends all further offers for this level.
						viuAnuncio = true;
					}
				}
			}
		}
	}
}
