/*
 * Runs one level as a Unity component: Update drives a short timeline of intro messages, then
 * fifteen enemy waves, each spawned once the previous one is cleared, and ends the level in a win
 * or a loss. On a win it scores the surviving planets, protections and money, keeps the best score
 * and a tier in PlayerPrefs, and OnGUI shows a result panel. The panel's buttons start coroutines
 * that award points, wait for a fade and load a scene. OnGUI also draws the HUD, a side menu with
 * pause, and an ad prompt that OferecerAnuncio raises when money runs low or a planet's life
 * drops. Update and OnGUI share state only through this class's fields, and neither does anything
 * until interfaceScript.interfacePronta is true.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// All fields are public, so Unity shows them in the inspector, where the scene's references and
/// textures are assigned; the flags are read and written each frame by Update and OnGUI.
/// </summary>
public class Fase23 : MonoBehaviour 
{
	/// <summary>
	/// Supplies interfacePronta, interfaceBasica, selecaoEstrategia, dinheiroAtual, the coin
	/// texture and the GUI styles that this class reads and writes.
	/// </summary>
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// Both planets use the Planeta1 type; a vida of 0 or less on either one loses the level, and
	/// 50 or less triggers the ad offer.
	/// </summary>
	public Planeta1 planeta1Script;
	public Planeta1 planeta2Script;
	/// <summary>
	/// The protections' vida is read only for the win score, at 5 points per life point.
	/// </summary>
	public Protecao protecao1Script;
	public Protecao protecao2Script;
	/// <summary>
	/// fadeIn is set before each scene-loading coroutine starts, and each coroutine waits
	/// fades.tempoFade seconds before loading.
	/// </summary>
	public Fades fades;

	/// <summary>
	/// fundoLevas is the background for the menu, score, defeat and ad boxes; the two bordas
	/// textures are stretched into one-pixel lines that outline them.
	/// </summary>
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
	public Texture iconPlaneta2;
	public Texture iconLevas;
	public Texture iconFundos;

	/// <summary>
	/// Picked by score tier: below 2000, from 2000 to 3499, and 3500 or more.
	/// </summary>
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	
	public GUIStyle estiloPontos;

	/// <summary>
	/// Seconds since the level started, in scaled time; it drives the intro messages and, after it
	/// is reset to 0 on a win, the three-second delay before scoring.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds with no enemy found; every wave after the first, and the win, need it to reach 3.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since the loss; msgs 7 shows from 3 to 6 and the defeat panel opens after 6.
	/// </summary>
	public float tempoPerdeu;
	
	/// <summary>
	/// Number of the last wave spawned, from 0 to 15; it is shown as levas/15 in the HUD and tested
	/// by each wave block.
	/// </summary>
	public int levas;
	/// <summary>
	/// Working copy of the stored Tripu total, which each coroutine reads, increases and writes
	/// back.
	/// </summary>
	public int pontosTripu;
	
	/// <summary>
	/// msg1 to msg5 are drawn for msgs 1 to 5, and msg6 for msgs 7; msgs 6 draws missaoCompleta.
	/// </summary>
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	
	/* msgs
	 * 0- none
	 * 1- Defendam meus planetas dos inimigos!
	 * 2- Tropas inimigas se aproximam!
	 * 3- Estude os inimigos e busque ganhar vantagem.
	 * 4- Melhore seus planetas e tropas para vencer todos.
	 * 5- Aperte Esc para pausar e selecionar o planeta (2-3-4-5).
	 * 6- Missao completa! Você venceu!
	 */
	public int msgs;
	/// <summary>
	/// comecou is true while the waves run; pause is true while the menu holds Time.timeScale at 0;
	/// menuOn shows the full side menu in place of its collapsed tab.
	/// </summary>
	public bool comecou;
	public bool pause;
	public bool menuOn;
	
	/// <summary>
	/// Prefabs instantiated by the waves: waves 1 to 9 use only inimigo2, and later waves replace
	/// more and more of them with inimigo1.
	/// </summary>
	public GameObject inimigo1;
	public GameObject inimigo2;
	
	/// <summary>
	/// One flag per wave, set when that wave spawns; each wave block requires the previous flag and
	/// the absence of its own, so each wave spawns exactly once and in order.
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
	public bool leva11;
	public bool leva12;
	public bool leva13;
	public bool leva14;
	public bool leva15;
	
	/// <summary>
	/// ganhou and perdeu end the level, and this class never clears either of them.
	/// </summary>
	public bool ganhou;
	public bool perdeu;
	/// <summary>
	/// existeInimigo records that a tagged enemy was found; inimigoPresente holds that one object,
	/// and Unity's null comparison on it becomes true once it is destroyed.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;
	/// <summary>
	/// mostrarPontos opens the score panel and also makes the exit and replay coroutines award
	/// points; mostrarDerrota opens the defeat panel.
	/// </summary>
	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// pontuacao is this run's score; pontuacaoAnterior is the stored best, read when scoring
	/// starts, or 0 if none was stored.
	/// </summary>
	public int pontuacao;
	public int pontuacaoAnterior;

	/// <summary>
	/// tempoVerificar counts up to each 0.5-second search for an Aeronave; tempoTolerancia counts
	/// the time since one was last found.
	/// </summary>
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// mensagemAnuncio shows the ad prompt; viuAnuncio stops every later offer; confirmar records
	/// that the player accepted and a reward is awaited.
	/// </summary>
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	/// <summary>
	/// 1 means the prompt offered 200 coins and 2 means it offered to restore both planets to 100
	/// life; OferecerAnuncio pays whichever was shown last.
	/// </summary>
	public int recompensa;

	/// <summary>
	/// Puts the level in its pre-game state, with no wave spawned and the interface's strategy
	/// selection switched on; Update then waits until interfacePronta becomes true.
	/// </summary>
	void Start () 
	{
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	/// <summary>
	/// Both steps depend on interfacePronta, so the timeline, the waves and the ad checks all wait
	/// for the interface.
	/// </summary>
	void Update () 
	{
		if (interfaceScript.interfacePronta) {
			Tempo();
			OferecerAnuncio();
		}
	}
	
	/// <summary>
	/// Called once per frame; all its timers use Time.deltaTime, so they stop while Time.timeScale
	/// is 0 during a pause or the ad prompt.
	/// </summary>
	void Tempo () 
	{
		// Always true, so each comparison against it is the same as testing the wave flag on its
		// own.
		bool timeIsOn = true;
		tempo += 1 * Time.deltaTime;		
		
		// Intro timeline, skipped after a win because tempo is reset to 0 then and would otherwise
		// replay it. Nothing changes msgs between the windows, so message 1 stays from tempo 2
		// until 5, then 2, 3, 4 and 5 each hold for one second.
		if (!ganhou) {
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
			// Any frame with tempo in [9, 10) starts the waves and clears the message; setting
			// comecou again on later frames of that window has no further effect.
			if (tempo >= 9 && tempo < 10) {
				comecou = true;
				msgs = 0;
			}
		}
			
		// Wave phase. interfaceBasica is switched on every frame here and switched off again on a
		// win or a loss.
		if (comecou) {
			tempoLevas += 1 * Time.deltaTime;
			interfaceScript.interfaceBasica = true;
			// Enemy tracking: with none known, tempoSpawn counts up and each frame searches for an
			// object tagged Inimigo, and a find marks existeInimigo on the next frame. With one
			// known, it waits for that object to be destroyed, then resets tempoSpawn and searches
			// again. As a result, tempoSpawn reaches 3 only after three unbroken seconds in which
			// no search found an enemy.
			if(!existeInimigo) {
				if (!inimigoPresente) {
					tempoSpawn += 1 * Time.deltaTime;
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					// Victory needs the fifteenth wave already spawned plus the same three empty
					// seconds; tempo is reset so the score appears 3 seconds later, while msgs 6
					// is on screen.
					if (leva15 == timeIsOn && !ganhou && tempoSpawn >= 3) {
						msgs = 6;
						tempo = 0;
						ganhou = true;
						comecou = false;
						interfaceScript.interfaceBasica = false;
						}
				}
				else {
					existeInimigo = true;
					}
				}
			else {
				if(!inimigoPresente) {
					tempoSpawn = 0;
					existeInimigo = false;
					}
				}
		
			// The first wave has no delay: it spawns on the first wave-phase frame as four
			// inimigo2 in a row at y -5.3, spaced 1 apart.
			if (!existeInimigo && levas == 0 && !leva1) 
				{
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					leva1 = true;
					levas = 1;
				}
			
			// Each later block needs levas equal to the previous wave, that wave's flag, its own
			// flag unset and 3 empty seconds. Resetting tempoSpawn to 0 inside the block stops the
			// next block from also passing its check later in the same frame.
			if (!existeInimigo && levas == 1 && leva1 == timeIsOn && !leva2 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;					
					Instantiate (inimigo2 , new Vector2(2,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2,-5.3f), Quaternion.identity);
					leva2 = true;
					levas = 2;
				}
			
			if (!existeInimigo && levas == 2 && leva2 == timeIsOn && !leva3 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					leva3 = true;
					levas = 3;
				}	
			
			// The bottom row grows by one enemy per wave, keeping the row centred on x 0: 4, 5, 6
			// and here 7, from x -3 to 3.
			if (!existeInimigo && levas == 3 && leva3 == timeIsOn && !leva4 && tempoSpawn >= 3)
				{		
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3,-5.3f), Quaternion.identity);
					leva4 = true;
					levas = 4;					
				}
			
			if (!existeInimigo && levas == 4 && leva4 == timeIsOn && !leva5 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					// From wave 5 the bottom row stays at six, from x -2.5 to 2.5, and new enemies
					// climb the two side columns at x 3.2 and -3.2 one unit apart, starting at y
					// -4.3.
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					leva5 = true;
					levas = 5;					
				}			
			
			if (!existeInimigo && levas == 5 && leva5 == timeIsOn && !leva6 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					leva6 = true;
					levas = 6;					
				}	
			
			if (!existeInimigo && levas == 6 && leva6 == timeIsOn && !leva7 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					leva7 = true;
					levas = 7;		
				}			
			
			if (!existeInimigo && levas == 7 && leva7 == timeIsOn && !leva8 && tempoSpawn >= 3)
				{		
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					leva8 = true;
					levas = 8;					
				}			
			
			if (!existeInimigo && levas == 8 && leva8 == timeIsOn && !leva9 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					// Wave 9 fills all 16 slots: six on the bottom row and five up each side,
					// reaching y -0.3; waves 10 to 15 reuse these same slots.
					Instantiate (inimigo2 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva9 = true;
					levas = 9;					
				}			
			
			if (!existeInimigo && levas == 9 && leva9 == timeIsOn && !leva10 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					// From wave 10, inimigo1 replaces inimigo2 from the middle outward: 2 here,
					// then 4, 6, 8 and 10, and all 16 in wave 15.
					Instantiate (inimigo1 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva10 = true;
					levas = 10;					
				}				
			
			if (!existeInimigo && levas == 10 && leva10 == timeIsOn && !leva11 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva11 = true;
					levas = 11;					
				}			
			
			if (!existeInimigo && levas == 11 && leva11 == timeIsOn && !leva12 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva12 = true;
					levas = 12;					
				}			
			
			if (!existeInimigo && levas == 12 && leva12 == timeIsOn && !leva13 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva13 = true;
					levas = 13;					
				}			
			
			if (!existeInimigo && levas == 13 && leva13 == timeIsOn && !leva14 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					Instantiate (inimigo2 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo2 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva14 = true;
					levas = 14;					
				}				
			
			if (!existeInimigo && levas == 14 && leva14 == timeIsOn && !leva15 && tempoSpawn >= 3)
				{
					tempoSpawn = 0;
					// Last wave: every slot is inimigo1, and once it is cleared the victory check
					// above ends the level.
					Instantiate (inimigo1 , new Vector2(3.2f,-0.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-0.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-1.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-2.5f,-5.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-4.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-3.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-2.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-1.3f), Quaternion.identity);
					Instantiate (inimigo1 , new Vector2(-3.2f,-0.3f), Quaternion.identity);
					leva15 = true;
					levas = 15;					
				}
		}			
		
		// Scoring runs once, because every branch below sets mostrarPontos, after which this test
		// fails. It waits until tempo, reset at the win, reaches 3.
		if (ganhou && !mostrarPontos && tempo >= 3) 
			{	
				// GetInt returns 0 when the key is absent, so a first completion is compared
				// against 0.
				pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase23");
				msgs = 0;			
				// Each life point of the two planets and two protections is worth 5 and each coin
				// 10; for example, lives 100, 100, 80 and 60 with 150 coins give 500 + 500 + 400 +
				// 300 + 1500 = 3200, a Media result.
				pontuacao += planeta1Script.vida * 5;
				pontuacao += planeta2Script.vida * 5;
				pontuacao += protecao1Script.vida * 5;
				pontuacao += protecao2Script.vida * 5;
				pontuacao += interfaceScript.dinheiroAtual * 10;	
				// The stored value is replaced only when it is absent or beaten, so it always
				// holds the best score.
				if (!PlayerPrefs.HasKey("PontosFase23")) 
					PlayerPrefs.SetInt("PontosFase23", pontuacao);
				else 
					if (pontuacao > pontuacaoAnterior) 
						PlayerPrefs.SetInt("PontosFase23", pontuacao);
				// Alta and Media are written when no tier is stored yet or when the score beats
				// the previous best; Baixa is written only when no tier is stored. The panel opens
				// in every case.
				if (pontuacao >= 3500)
					if (!PlayerPrefs.HasKey("PontuacaoFase23")) {
						PlayerPrefs.SetString("PontuacaoFase23", "Alta");
						mostrarPontos = true;
						}
					else
						if (pontuacao > pontuacaoAnterior) {
							PlayerPrefs.SetString("PontuacaoFase23", "Alta");
							mostrarPontos = true;
							}
						else
							mostrarPontos = true;
				if (pontuacao >= 2000 && pontuacao < 3500)
					if (!PlayerPrefs.HasKey("PontuacaoFase23")) {
						PlayerPrefs.SetString("PontuacaoFase23", "Media");
						mostrarPontos = true;
						}
					else
						if (pontuacao > pontuacaoAnterior) {
							PlayerPrefs.SetString("PontuacaoFase23", "Media");
							mostrarPontos = true;
							} 
						else
							mostrarPontos = true;
				if (pontuacao < 2000)
					if (!PlayerPrefs.HasKey("PontuacaoFase23")) {
						PlayerPrefs.SetString("PontuacaoFase23", "Baixa");
						mostrarPontos = true;
						} 
					else
						mostrarPontos = true;
			}
			
		// Checked every frame in every phase; either planet at 0 life or less loses the level.
		if (planeta1Script.vida <= 0 || planeta2Script.vida <= 0) 
			perdeu = true;
		
		// Keeps comecou off, which stops wave spawning and hides the HUD and the menu, and counts
		// tempoPerdeu.
		if (perdeu) 
			{
				comecou = false;
				interfaceScript.interfaceBasica = false;
				tempoPerdeu += 1 * Time.deltaTime;
				// From 3 to 6 seconds after the loss, msgs 7 draws msg6; after that the message
				// clears and the defeat panel opens.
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
	/// Immediate-mode GUI, which Unity calls once per GUI event, so possibly several times in one
	/// frame. Every Rect is a fraction of Screen.width or Screen.height, so the layout scales with
	/// the window. Each button is a texture with an empty-labelled GUI.Button drawn over the same
	/// area in interfaceScript.estiloMSG.
	/// </summary>
	void OnGUI()
	{
		// INTERFACE
		if (interfaceScript.interfacePronta) 
		{		
			// The HUD and menu exist only while the waves run, so both vanish on a win or a loss.
			if (comecou) 
			{
				// FUNDOS
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/6, Screen.height/21), iconFundos);
				// The backgrounds sit at left offsets width/2 - width/2.1, width/2 - width/4.2 and
				// the centre; at 1280 pixels wide the first starts at 640 - 609.5 = 30.5 and this
				// one at about 335.2.
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture(new Rect( Screen.width/2, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/6, Screen.height/21), iconFundos);	
				// Fourth background, one row lower at height/2 - height/2.4, holds the second
				// planet's life.
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.4f, 
									Screen.width/6, Screen.height/21), iconFundos);
									
				// ICONS E VALORES
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect( Screen.width/2, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);								
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/4.2f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect( Screen.width/2, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect( Screen.width/2 - Screen.width/2.1f, Screen.height/2 - Screen.height/2.4f, 
									Screen.width/15, Screen.height/21), iconPlaneta2, ScaleMode.ScaleToFit);
				// Values sit width/13.9 right of each background's left edge, just past the
				// width/15 icon: planet 1 life, money, waves out of 15, and planet 2 life.
				GUI.Label(new Rect( Screen.width/2 - Screen.width/2.1f + Screen.width/13.9f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/6, Screen.height/21), 
									"" + planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect( Screen.width/2 - Screen.width/4.2f + Screen.width/13.9f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/6, Screen.height/21), 
									"" + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label(new Rect( Screen.width/2 + Screen.width/13.9f, Screen.height/2 - Screen.height/2.1f, 
									Screen.width/6, Screen.height/21), 
									"" +levas + "/15", interfaceScript.estiloMSG2);
				GUI.Label(new Rect( Screen.width/2 - Screen.width/2.1f + Screen.width/13.9f, Screen.height/2 - Screen.height/2.4f, 
									Screen.width/6, Screen.height/21), 
									"" +planeta2Script.vida, interfaceScript.estiloMSG2);
									
				// Full side menu at the top right, width/12 wide: replay at the top, then pause or
				// resume, exit, and a shorter hide button.
				if (menuOn) {
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, 1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, 
											Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, 
											Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f+ Screen.height/18, 
											Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, 
											1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, 
											Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, 
											Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f + Screen.height/18, 
											Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f, 
											1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, 
											Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, 
											Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f + Screen.height/26, 
											Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f, 
											1, Screen.height/26), bordasBrncVert);
											
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0,
											Screen.width/12, Screen.height/18), jogarNovamente);
					// Replay from the menu restores timeScale first, because WaitForSeconds in the
					// coroutine counts scaled time and would never finish while the game is
					// paused. mostrarPontos is false here, so the coroutine only reloads the
					// level.
					if (GUI.Button(new Rect(Screen.width - Screen.width/12, 0,
											Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG))
						{						
							Time.timeScale = 1;
							fades.fadeIn = true;
							StartCoroutine(BotaoJogarNovamente());
						}
					// Pause and resume share one slot, and the texture swaps with pause. Escape
					// goes through EscapePressionado, so one key press toggles this slot at most
					// once per frame even though OnGUI runs several times.
					if (!pause) {
							GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f,
													Screen.width/12, Screen.height/18), botaoPause);
							if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f,
													Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG)
										|| EscapePressionado())
								{
									// A timeScale of 0 makes Time.deltaTime 0, so every timer in
									// Tempo and OferecerAnuncio stops as well.
									Time.timeScale = 0;
									pause = true;
								}
						}
					else
						{
							GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f, 
													Screen.width/12, Screen.height/18), proximaFase);
							if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.3f,
													Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG)
										|| EscapePressionado())
								{
									Time.timeScale = 1;
									pause = false;
								}
						}

					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f,
											Screen.width/12, Screen.height/18), sairDaFase);
					// Escape is not tested here or by the hide-menu button; in this menu it only
					// toggles pause.
					if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/2.7f,
											Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG))
						{
							// Restores timeScale before the fade coroutine, for the same reason as
							// the replay button.
							Time.timeScale = 1;
							fades.fadeIn = true;
							StartCoroutine(BotaoSairFase());
						}
						
					GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f,
											Screen.width/12, Screen.height/26), esconderMenu);
					if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2 - Screen.height/3.27f,
											Screen.width/12, Screen.height/26), "", interfaceScript.estiloMSG))
						{
							menuOn = false;
						}
				}
				else {
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), fundoLevas);
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), mostrarMenu);
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, 1, Screen.height/26), bordasBrncVert);
						GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/26, Screen.width/12, 1), bordasBrncHor);

						// With the menu collapsed, Escape opens it; EscapePressionado records the
						// frame, so the pause slot of the now-open menu cannot take the same press
						// in a later OnGUI pass of this frame.
						if (GUI.Button(new Rect(Screen.width - Screen.width/12, 0,
											Screen.width/12, Screen.height/26), "", interfaceScript.estiloMSG)
									|| EscapePressionado())
								{
									menuOn = true;
								}
					}
				}
				
			// MENSAGENS	
			if (msgs == 1)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg1);
			// Messages sit outside the comecou test, so they also draw during the intro and after
			// the level ends.
			if (msgs == 2)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg2);
			if (msgs == 3)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg3);	
			if (msgs == 4)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg4);	
			if (msgs == 5)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg5);	
			if (msgs == 6)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), missaoCompleta);	
			if (msgs == 7)  
				GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg6);	
		}
		
		// MOSTRAR PONTOS
		if (mostrarPontos) {
			// Score panel, drawn outside the interfacePronta test; the three small one-pixel boxes
			// outline the replay, next-level and exit buttons.
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3 + Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, 
									Screen.height/2 + Screen.height/9, 1,  Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, 
									Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, 
									Screen.height/2 + Screen.height/9, 1,  Screen.height/25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, 
									Screen.height/2 + Screen.height/9, 1,  Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, 
									Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, 
									Screen.height/2 + Screen.height/9, 1,  Screen.height/25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, 
									Screen.height/2 + Screen.height/9, 1,  Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, 
									Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20 + Screen.width/10 - 1, 
									Screen.height/2 + Screen.height/9, 1,  Screen.height/25), bordasBrncVert);
				
			// The tier image uses the same thresholds as the stored tier.
			if (pontuacao >= 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
			if (pontuacao >= 2000 && pontuacao < 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
			if (pontuacao < 2000)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);
				
			GUI.Label(new Rect(Screen.width/3, Screen.height/2, 
									Screen.width/3, Screen.height/25), 
									"Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			// The label shows +1 when Fase23Comp already exists and +3 otherwise; whichever
			// coroutine leaves this panel awards the same amount.
			if (PlayerPrefs.HasKey("Fase23Comp"))
				GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30,
								Screen.width/3, Screen.height/25), 
									"Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30,
								Screen.width/3, Screen.height/25), 
									"Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/2 + Screen.height/9,
									Screen.width/15, Screen.height/25), jogarNovamente);
			// The clickable area is wider than the icon (width/10 against width/15) and starts a
			// little to its left, so it matches the outlined box.
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9,
									Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
				{
					fades.fadeIn = true;
					StartCoroutine(BotaoJogarNovamente());
				}
				
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/2 + Screen.height/9,
									Screen.width/15, Screen.height/25), sairDaFase);
			// On the score panel, Escape also exits to the world scene.
			if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9,
									Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG)
						|| EscapePressionado())
				{
					fades.fadeIn = true;
					StartCoroutine(BotaoSairFase());
				}
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/28, Screen.height/2 + Screen.height/9,
									Screen.width/15, Screen.height/25), proximaFase);
			// Next level always awards points through BotaoProximaFase, which has no mostrarPontos
			// test; this class starts it only from here.
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9,
									Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
				{
					fades.fadeIn = true;
					StartCoroutine(BotaoProximaFase());
				}
			}
			
		// MOSTRAR DERROTA
		if (mostrarDerrota) {
			// Defeat panel below the centre, with replay and exit; both coroutines award points
			// only when mostrarPontos is set.
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, Screen.height/5.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, 
									Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, 
									Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, 
									Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, 
									Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, 
									Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, 
									Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
				
			GUI.Label(new Rect(Screen.width/2 - Screen.width/7.5f, Screen.height/2, 
									Screen.width/3, Screen.height/25), 
									"Voce perdeu!", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f,
									Screen.width/15, Screen.height/25), jogarNovamente);
			if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f,
									Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
				{
					fades.fadeIn = true;
					StartCoroutine(BotaoJogarNovamente());
				}
			
			GUI.DrawTexture(new Rect( Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f,
									Screen.width/15, Screen.height/25), sairDaFase);
			// Escape also exits from the defeat panel.
			if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f,
									Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG)
						|| Input.GetKeyDown(KeyCode.Escape))
				{
					fades.fadeIn = true;
					StartCoroutine(BotaoSairFase());
				}
			}

		// Ad prompt, shown while OferecerAnuncio holds the game at timeScale 0.
		if (mensagemAnuncio) {
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, Screen.height/4.5f), fundoLevas);
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f + Screen.height/4.5f, Screen.width/2, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, 
										Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, 
										Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, 
										Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, 
										Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
				GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, 
										Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
				GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, 
										Screen.height/4 + Screen.height/3.1f, 1,  Screen.height/25), bordasBrncVert);
				// The text, and with it recompensa, is picked using the same low-money test that
				// OferecerAnuncio applies; otherwise the prompt offers the planet restore.
				if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
					{
						GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, 
											Screen.width/2.05f, Screen.height/9.5f), 
										"Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
						recompensa = 1;
					}
				else
					{
						GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, 
											Screen.width/2.05f, Screen.height/9.5f), 
										"Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
						recompensa = 2;
					}
				GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f,
										Screen.width/15, Screen.height/25), proximaFase);
				// Accepting stores MostrarAd as 1, sets confirmar and resumes the game;
				// OferecerAnuncio then waits for MostrarAd to read 2 before paying recompensa.
				if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f,
										Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
					{
						Time.timeScale = 1;
						PlayerPrefs.SetInt("MostrarAd", 1);
						confirmar = true;
						mensagemAnuncio = false;
					}				
				GUI.DrawTexture(new Rect( Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f,
										Screen.width/15, Screen.height/25), sairDaFase);
				// Declining, by button or Escape, resumes the game and sets viuAnuncio, which ends
				// every later offer in this level.
				if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f,
										Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG)
							|| Input.GetKeyDown(KeyCode.Escape))
					{
						Time.timeScale = 1;
						viuAnuncio = true;
						mensagemAnuncio = false;
					}
				}
		} 
		
	/// <summary>
	/// Frame in which the last Escape press was handed out; it starts at -1 so that a press on
	/// frame 0 still counts.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true at most once per frame for an Escape press. Input.GetKeyDown stays true in
	/// every OnGUI call of that frame, so without this check one press could pause and then resume,
	/// or open the menu and then pause it.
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
	/// Leaves for the world scene after the fade. From the score panel it adds 1 to the stored
	/// Tripu total when Fase23Comp exists, or adds 3 and marks the level complete the first time;
	/// for example, Tripu 10 becomes 13 on a first completion and 11 on a later one. Save writes
	/// the prefs before the scene changes.
	/// </summary>
	public IEnumerator BotaoSairFase() 
	  { 	
		if (mostrarPontos)
			if (PlayerPrefs.HasKey("Fase23Comp")) 
				{
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu++;
					PlayerPrefs.SetInt("Tripu", pontosTripu);
					PlayerPrefs.Save();
					Application.LoadLevel("Mundo 1");
				}
			else {
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu += 3;
					PlayerPrefs.SetInt("Tripu", pontosTripu);
					PlayerPrefs.SetString("Fase23Comp", "Completa");
					PlayerPrefs.Save();
					Application.LoadLevel("Mundo 1");
					}
		else {
				yield return new WaitForSeconds(fades.tempoFade);
				Application.LoadLevel("Mundo 1");
				}		
	  }
	
	/// <summary>
	/// Uses the same awarding rule as BotaoSairFase but reloads this level; from the menu or the
	/// defeat panel mostrarPontos is false, so it only reloads.
	/// </summary>
	public IEnumerator BotaoJogarNovamente() 
	  { 
		if (mostrarPontos)
			if (PlayerPrefs.HasKey("Fase23Comp")) {
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu++;
					PlayerPrefs.SetInt("Tripu", pontosTripu);
					PlayerPrefs.Save();
					Application.LoadLevel("Fase 23");					
					} 
			else {
					yield return new WaitForSeconds(fades.tempoFade);
					pontosTripu = PlayerPrefs.GetInt("Tripu");
					pontosTripu += 3;
					PlayerPrefs.SetInt("Tripu", pontosTripu);
					PlayerPrefs.SetString("Fase23Comp", "Completa");
					PlayerPrefs.Save();
					Application.LoadLevel("Fase 23");					
					}
			else {
					yield return new WaitForSeconds(fades.tempoFade);
					Application.LoadLevel("Fase 23");					
					}
	  }
	
	/// <summary>
	/// Awards points by the same 1-or-3 rule, with no mostrarPontos test, then loads the next
	/// level.
	/// </summary>
	public IEnumerator BotaoProximaFase() 
	  { 	
		if (PlayerPrefs.HasKey("Fase23Comp")) {
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 24"); 	
				} 
		else {
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase23Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 24"); 						
				}
	  }
	
	/// <summary>
	/// Watches for the ad condition each frame until the player wins or loses, or the ad has been
	/// handled (viuAnuncio).
	/// </summary>
	void OferecerAnuncio()
	{
		// The whole check stops once the level is won or lost, or once the ad has been declined or
		// paid.
		if (!perdeu && !viuAnuncio && !ganhou) {
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			// Twice a second it looks for an object tagged Aeronave; a find restarts
			// tempoTolerancia, which therefore measures, to within the 0.5-second sampling, how
			// long none has been seen.
			if (tempoVerificar >= 0.5f) {
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if (naveEmCena != null) {
					tempoTolerancia = 0;
					tempoVerificar = 0;
					}
				else
					tempoVerificar = 0;
				} 
			// && binds tighter than ||, so this reads as money below 40 with no aircraft for 2
			// seconds, or either planet at 50 life or less.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2
				|| planeta1Script.vida <= 50 || planeta2Script.vida <= 50)
				if (!confirmar)
					{
						// Before the player accepts, each frame the condition holds shows the
						// prompt and freezes the game; after acceptance the prompt is not raised
						// again.
						Time.timeScale = 0;
						mensagemAnuncio = true;
					}
				else 
					if (PlayerPrefs.GetInt("MostrarAd") == 2)
						{
							// The reward is paid only on a frame where the trigger still holds and
							// MostrarAd reads 2; resetting it to 0 stops a second payment, and
							// viuAnuncio then ends the whole check.
							PlayerPrefs.SetInt("MostrarAd", 0);
							if (recompensa == 1)
								interfaceScript.dinheiroAtual += 200;
							else
								{
									// Restores both planets at once, whichever one triggered the
									// offer.
									planeta1Script.vida = 100;
									planeta2Script.vida = 100;
								}
							viuAnuncio = true;
						}
		}
	}
}
