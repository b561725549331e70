/*
 * Runs one level as a timed sequence: a short intro of message panels, twelve enemy waves, and
 * then either a scored victory panel or a defeat panel, with an optional ad offer during play.
 * Update calls Tempo and then OferecerAnuncio, but only once interfaceScript reports
 * interfacePronta. Tempo advances the timers, spawns waves and decides the win, the loss and the
 * score. OferecerAnuncio stops time to offer a reward when money runs low or a planet weakens.
 * OnGUI reads the flags both methods set (comecou, msgs, mostrarPontos, mostrarDerrota,
 * mensagemAnuncio), draws the HUD, the right-edge menu and the end panels, and starts the
 * scene-loading coroutines from its buttons. Progress is kept in PlayerPrefs: best score and rank,
 * a completion marker that decides whether a win pays 1 or 3 Tripu, the Tripu total, and an ad
 * handshake value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Fase21 : MonoBehaviour
{
	// INTERFACE E VALORES
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	
	// PLANETAS / PROTECOES
	public Planeta1 planeta1Script;
	/// <summary>
	/// The vida of both planets feeds the HUD, the loss test (either one at 0 or below ends the
	/// level), the ad trigger (either one at 50 or below) and the score at 5 points per unit. The
	/// ad reward sets both back to 100.
	/// </summary>
	public Planeta1 planeta2Script;
	/// <summary>
	/// Used only by the final score, which adds 5 points for each unit of each protection's vida.
	/// </summary>
	public Protecao protecao1Script;
	public Protecao protecao2Script;
	
	// FADES
	public Fades fades;
	
	// IMAGENS
	public Texture fundoLevas;
	public Texture bordasBrncHor;
	public Texture bordasBrncVert;
	public Texture missaoCompleta;
	/// <summary>
	/// jogarNovamente, proximaFase and sairDaFase are drawn as icons on several buttons.
	/// proximaFase also marks the resume slot of the pause menu and the accept button of the ad
	/// panel, and sairDaFase marks the decline button.
	/// </summary>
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
	public GUIStyle estiloPontos;
	
	// VARIAVEIS DE CONTROLE
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds counted while no enemy is being tracked. It is zeroed when the tracked enemy is
	/// destroyed or a wave spawns. Waves 2 to 12 and the victory test all wait for it to reach 3.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since the loss. From 3 to 6 the defeat banner shows, and after 6 the defeat panel
	/// shows.
	/// </summary>
	public float tempoPerdeu;
	/// <summary>
	/// Number of waves spawned so far, from 0 to 12. The HUD shows it as levas/12, and each wave
	/// block matches it together with the leva flags.
	/// </summary>
	public int levas;
	/// <summary>
	/// Working copy of the Tripu PlayerPrefs value, used by the three button coroutines to add the
	/// completion reward.
	/// </summary>
	public int pontosTripu;
	/// <summary>
	/// msg1 to msg5 are the intro panels shown for msgs 1 to 5. msg6 is the defeat banner shown for
	/// msgs 7, while msgs 6 shows missaoCompleta instead.
	/// </summary>
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Picks the full-width banner OnGUI draws: 0 none, 1 to 5 intro panels, 6 mission complete, 7
	/// defeat.
	/// </summary>
	public int msgs;
	
	/// <summary>
	/// True while waves run. It is set when the intro reaches 9 seconds and cleared on victory or
	/// loss. It also gates the HUD and the menu, so the pause button exists only during play.
	/// </summary>
	public bool comecou;
	/// <summary>
	/// Tracks whether the menu's pause button has set Time.timeScale to 0. While it is set, the
	/// same slot shows the resume button.
	/// </summary>
	public bool pause;
	/// <summary>
	/// Switches between the single show-menu tab and the four-slot menu column.
	/// </summary>
	public bool menuOn;
	
	// INIMIGO
	public GameObject inimigo1;
	
	/// <summary>
	/// One flag per wave, set when that wave spawns. Each wave's block needs the previous flag and
	/// the absence of its own, so each wave spawns at most once. leva12 being set is what makes
	/// victory reachable.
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
	
	/// <summary>
	/// Outcome flags that nothing in this class clears, so the level stays won or lost until a
	/// scene load. ganhou also stops the intro schedule and the ad offer.
	/// </summary>
	public bool ganhou;
	public bool perdeu;
	
	/// <summary>
	/// True while one enemy found by tag is held in inimigoPresente. While it is true, no wave
	/// spawns and tempoSpawn does not grow.
	/// </summary>
	public bool existeInimigo;
	/// <summary>
	/// Whatever FindWithTag("Inimigo") last returned. A destroyed GameObject compares equal to null
	/// in Unity, and that is what ends the tracking.
	/// </summary>
	public GameObject inimigoPresente;
	
	// TELA INICIO
	public bool mostrarPontos;
	/// <summary>
	/// Set after 6 seconds of loss to show the defeat panel. mostrarPontos, set once the score is
	/// computed, both shows the victory panel and closes the score block so it cannot run again.
	/// </summary>
	public bool mostrarDerrota;
	
	// PONTUACAO
	public int pontuacao;
	/// <summary>
	/// Best score read from PontosFase21 before this run's score is stored. GetInt yields 0 when
	/// the key is missing.
	/// </summary>
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	
	// VIU ANUNCIO CERTO
	public float tempoVerificar;
	/// <summary>
	/// Seconds since an object tagged Aeronave was last seen, sampled every half second through
	/// tempoVerificar. The low-money ad offer waits until this reaches 2.
	/// </summary>
	public float tempoTolerancia;
	/// <summary>
	/// Result of the latest Aeronave search. Non-null means at least one such object existed at
	/// that moment.
	/// </summary>
	public GameObject naveEmCena;
	/// <summary>
	/// Shows the ad panel. It is set with time stopped and cleared by either panel button.
	/// </summary>
	public bool mensagemAnuncio;
	/// <summary>
	/// Set by declining the ad or by receiving its reward. After that, OferecerAnuncio does nothing
	/// for the rest of the level.
	/// </summary>
	public bool viuAnuncio;
	/// <summary>
	/// Set when the player accepts the ad. From then on the panel is not raised again, and
	/// OferecerAnuncio waits for MostrarAd to read 2.
	/// </summary>
	public bool confirmar;
	/// <summary>
	/// Reward for an accepted ad: 1 adds 200 money, and any other value restores both planets to
	/// 100. OnGUI rewrites it on every pass while the panel is shown, so the value at the moment of
	/// acceptance is the one used.
	/// </summary>
	public int recompensa;

	/// <summary>
	/// Runs once before the first Update. Leaving levas at 0 is what lets the wave-1 block fire on
	/// the first frame of play.
	/// </summary>
	public void Start()
	{
		// DESATIVAR FEEDBACK SELECAO BOTOES
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	public void Update()
	{
		// Neither timers nor ad checks move until the interface is ready, so the intro schedule
		// counts from that moment.
		if (interfaceScript.interfacePronta)
		{
			Tempo();
			// Runs after Tempo, so a win or loss set in this frame already suppresses the offer.
			OferecerAnuncio();
		}
	}
	
	// TEMPO
	public void Tempo()
	{
		// Always true, so tests like leva12 == somar reduce to testing the flag itself.
		bool somar = true;
		
		// Scaled seconds: with Time.timeScale at 0 this stops, so the pause and the ad panel
		// freeze the intro and the 3-second wait before scoring.
		tempo += 1 * Time.deltaTime;
		
		// Each window sets msgs on the frames whose tempo falls inside it. From 3 to 5 seconds no
		// window matches, so msg1 stays up until 5. The schedule is skipped after victory because
		// tempo is reset to 0 then and would otherwise replay the intro banners.
		if (!ganhou)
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
			if (tempo >= 9 && tempo < 10)
			{
				comecou = true;
				msgs = 0;
			}
		}
		
		// Every frame of play tells the interface to show its basic layer. The win and loss paths
		// switch it off.
		if (comecou)
		{
			tempoLevas += 1 * Time.deltaTime;
			interfaceScript.interfaceBasica = true;
			
			// With no enemy held, tempoSpawn grows and a tag search runs. A hit becomes
			// existeInimigo on the next frame through the else branch. With one held, the code
			// waits until that object is destroyed, then zeroes tempoSpawn so the 3-second gap
			// starts over.
			if (!existeInimigo)
			{
				if (!inimigoPresente)
				{
					tempoSpawn += 1 * Time.deltaTime;
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					// Victory needs wave 12 spawned and 3 seconds of searching with no enemy
					// found. Resetting tempo makes the score wait start counting from the win.
					if (leva12 == somar && !ganhou && tempoSpawn >= 3)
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
			{
				if (!inimigoPresente)
				{
					tempoSpawn = 0;
					existeInimigo = false;
				}
			}
			
			// Wave 1 has no tempoSpawn test, so it spawns on the first frame of play, and its
			// enemies are found by tag from the next frame. Each later block needs the previous
			// wave's flag, levas equal to that number and tempoSpawn at 3. Each zeroes tempoSpawn
			// as it spawns, which stops the following block from firing in the same pass.
			if (!existeInimigo && levas == 0 && !leva1)
			{
				// Spawn points mostly come in pairs mirrored through the origin: (-2.2, 5.3) pairs
				// with (2.2, -5.3), and (-3.2, 4.3) with (3.2, -4.3).
				Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.2f, -5.3f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			// Wave 2 uses the same four points as wave 1.
			if (!existeInimigo && levas == 1 && leva1 == somar && !leva2 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.2f, -5.3f), Quaternion.identity);
				leva2 = true;
				levas = 2;
			}
			
			// Waves 3 and 4 use six points, three on each side of the origin.
			if (!existeInimigo && levas == 2 && leva2 == somar && !leva3 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				leva3 = true;
				levas = 3;
			}
			if (!existeInimigo && levas == 3 && leva3 == somar && !leva4 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				leva4 = true;
				levas = 4;
			}
			
			// Wave 5 has eight enemies: five in the upper-left group and three lower-right. (-3.2,
			// 2.8) and (-3.2, 1.8) have no mirrored partner in this wave.
			if (!existeInimigo && levas == 4 && leva4 == somar && !leva5 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				leva5 = true;
				levas = 5;
			}
			// Waves 6 and 7 have ten enemies each. The two columns reach y 1.8 and -1.8 as
			// mirrored pairs.
			if (!existeInimigo && levas == 5 && leva5 == somar && !leva6 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				leva6 = true;
				levas = 6;
			}
			if (!existeInimigo && levas == 6 && leva6 == somar && !leva7 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				leva7 = true;
				levas = 7;
			}
			
			// Waves 8 to 12 all use the same fourteen points, seven per side. Counting every wave,
			// the level spawns 4+4+6+6+8+10+10+5×14 = 118 enemies.
			if (!existeInimigo && levas == 7 && leva7 == somar && !leva8 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-0.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.7f, -5.3f), Quaternion.identity);
				leva8 = true;
				levas = 8;
			}
			if (!existeInimigo && levas == 8 && leva8 == somar && !leva9 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-0.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.7f, -5.3f), Quaternion.identity);
				leva9 = true;
				levas = 9;
			}
			if (!existeInimigo && levas == 9 && leva9 == somar && !leva10 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-0.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.7f, -5.3f), Quaternion.identity);
				leva10 = true;
				levas = 10;
			}
			if (!existeInimigo && levas == 10 && leva10 == somar && !leva11 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-0.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.7f, -5.3f), Quaternion.identity);
				leva11 = true;
				levas = 11;
			}
			// Setting leva12 and levas 12 arms the victory test. That test passes on a later
			// frame, once tempoSpawn again reaches 3 with no enemy found.
			if (!existeInimigo && levas == 11 && leva11 == somar && !leva12 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-0.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.7f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f, 0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -0.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3.8f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.7f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.7f, -5.3f), Quaternion.identity);
				leva12 = true;
				levas = 12;
			}
		}
		
		// SCORE
		if (ganhou && !mostrarPontos && tempo >= 3)
		{
			// This block runs once, because every band below sets mostrarPontos, which closes its
			// condition. Example: planets at 100 and 100, protections at 60 and 40, and 95 money
			// give (100+100+60+40)×5 + 95×10 = 1500 + 950 = 2450, which falls in the Media band.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase21");
			msgs = 0;
			pontuacao += (planeta1Script.vida*5);
			pontuacao += (planeta2Script.vida*5);
			pontuacao += (protecao1Script.vida*5);
			pontuacao += (protecao2Script.vida*5);
			pontuacao += (interfaceScript.dinheiroAtual*10);
			// The best score is written on the first completion or when this run beats it. An
			// equal or lower score leaves it unchanged.
			if (!PlayerPrefs.HasKey("PontosFase21"))
			{
				PlayerPrefs.SetInt("PontosFase21", pontuacao);
			}
			else
			{
				if (pontuacao > pontuacaoAnterior)
					PlayerPrefs.SetInt("PontosFase21", pontuacao);
			}
			
			// Bands are 3500 and up for Alta, 2000 to 3499 for Media, and below 2000 for Baixa,
			// the same thresholds OnGUI uses to pick the rank image. Alta and Media are stored
			// when the rank key is missing or this score beats pontuacaoAnterior. Baixa is stored
			// only when the key is missing.
			if (pontuacao >= 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase21"))
				{
					PlayerPrefs.SetString("PontuacaoFase21", "Alta");
					mostrarPontos = true;
				}
				else
				{
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase21", "Alta");
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
			}
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase21"))
				{
					PlayerPrefs.SetString("PontuacaoFase21", "Media");
					mostrarPontos = true;
				}
				else
				{
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase21", "Media");
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
			}
			if (pontuacao < 2000)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase21"))
				{
					PlayerPrefs.SetString("PontuacaoFase21", "Baixa");
					mostrarPontos = true;
				}
				else
				{
					mostrarPontos = true;
				}
			}
		}
		
		// PERDER
		if (planeta1Script.vida <= 0 || planeta2Script.vida <= 0)
			perdeu = true;
		// Once set, perdeu stays set, and every frame stops the waves and hides the basic
		// interface.
		if (perdeu)
		{
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
			// For 3 to 6 seconds after the loss, the defeat banner shows (msgs 7). After 6, the
			// banner clears and the defeat panel with its buttons appears.
			if (tempoPerdeu >= 3 && tempoPerdeu < 6)
			{
				msgs = 7;
			}
			else
			{
				if (tempoPerdeu > 6)
				{
					msgs = 0;
					mostrarDerrota = true;
				}
			}
		}
	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, for layout, repaint and input events. Every
	/// rectangle is recomputed from the screen size on each call, and a button returns true only on
	/// the event that carries its click. All sizes are fractions of Screen.width and Screen.height.
	/// </summary>
	public void OnGUI()
	{
		if (interfaceScript.interfacePronta)
		{
			if (comecou)
			{
				// MONTAR INTERFACE
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2.1f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/6, Screen.height/21), iconFundos);
				// HUD tiles at 1920×1080: columns start at 960 − 914.3 = 45.7, 960 − 457.1 = 502.9
				// and 960. Rows start at 540 − 514.3 = 25.7 and 540 − 450 = 90. Each tile is
				// 1920/6 = 320 wide and 1080/21 = 51 tall (integer division).
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/4.2f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture(new Rect((Screen.width/2), (Screen.height/2)-(Screen.height/2.1f), Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2.1f), (Screen.height/2)-(Screen.height/2.4f), Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2.1f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/4.2f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect((Screen.width/2), (Screen.height/2)-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2.1f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/4.2f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect((Screen.width/2), (Screen.height/2)-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/2.1f), (Screen.height/2)-(Screen.height/2.4f), Screen.width/15, Screen.height/21), iconPlaneta2, ScaleMode.ScaleToFit);
				
				// TEXTO
				GUI.Label(new Rect((Screen.width/2)-(Screen.width/2.1f)+(Screen.width/13.9f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/6, Screen.height/21), string.Empty+planeta1Script.vida, interfaceScript.estiloMSG2);
				// Each label starts width/13.9 (about 138 px at 1920) to the right of its tile's
				// left edge, just past the icon, which is width/15 (128 px) wide. From left to
				// right and top to bottom they show planet 1 vida, money, waves as levas/12, and
				// planet 2 vida.
				GUI.Label(new Rect((Screen.width/2)-(Screen.width/4.2f)+(Screen.width/13.9f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/6, Screen.height/21), string.Empty+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label(new Rect((Screen.width/2)+(Screen.width/13.9f), (Screen.height/2)-(Screen.height/2.1f), Screen.width/6, Screen.height/21), string.Empty+levas+"/12", interfaceScript.estiloMSG2);
				GUI.Label(new Rect((Screen.width/2)-(Screen.width/2.1f)+(Screen.width/13.9f), (Screen.height/2)-(Screen.height/2.4f), Screen.width/6, Screen.height/21), string.Empty+planeta2Script.vida, interfaceScript.estiloMSG2);
				
				// MENU
				if (menuOn)
				{
					// The menu column is width/12 wide on the right edge. At 1080 high, its slots
					// start at 0, 540 − 469.6 = 70.4, 540 − 400 = 140 and 540 − 330.3 = 209.7. The
					// first three are height/18 = 60 tall and the last height/26 = 41. Each slot
					// gets a background and one-pixel white border lines.
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), 0, Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), 0, 1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), Screen.height/18, Screen.width/12, 1), bordasBrncHor);
					
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f)+(Screen.height/18), Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), 1, Screen.height/18), bordasBrncVert);
					
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.7f), Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.7f), Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.7f)+(Screen.height/18), Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.7f), 1, Screen.height/18), bordasBrncVert);
					
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/3.27f), Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/3.27f), Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/3.27f)+(Screen.height/26), Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/3.27f), 1, Screen.height/26), bordasBrncVert);
					
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), 0, Screen.width/12, Screen.height/18), jogarNovamente);
					// Setting fades.fadeIn starts the fade, and the coroutine waits
					// fades.tempoFade before loading the scene.
					if (GUI.Button(new Rect(Screen.width-(Screen.width/12), 0, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
					// Pausing sets timeScale to 0, which freezes Tempo's counters and any scaled
					// waits. The resume button in the same slot sets it back to 1.
					if (!pause)
					{
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), Screen.width/12, Screen.height/18), botaoPause);
						// Escape is read in several buttons within the same GUI pass. The first
						// button that reads it takes it for the frame, so one press acts once.
						if (GUI.Button(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 0;
							pause = true;
						}
					}
					else
					{
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), Screen.width/12, Screen.height/18), proximaFase);
						if (GUI.Button(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.3f), Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					// Leaving while paused still completes, because BotaoSairFase restores
					// timeScale before it waits.
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.7f), Screen.width/12, Screen.height/18), sairDaFase);
					if (GUI.Button(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/2.7f), Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					// With the menu open, the pause slot is always the first caller of
					// EscapePressionado in a pass, so Escape toggles pause rather than reaching
					// this button or the exit button.
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/3.27f), Screen.width/12, Screen.height/26), esconderMenu);
					if (GUI.Button(new Rect(Screen.width-(Screen.width/12), (Screen.height/2)-(Screen.height/3.27f), Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = false;
				}
				else
				{
					// BOTAO MOSTRAR MENU
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), 0, Screen.width/12, Screen.height/26), fundoLevas);
					// With the menu hidden, Escape opens it, and a press in a later frame then
					// toggles pause.
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), 0, Screen.width/12, Screen.height/26), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), 0, 1, Screen.height/26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12), Screen.height/26, Screen.width/12, 1), bordasBrncHor);
					if (GUI.Button(new Rect(Screen.width-(Screen.width/12), 0, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = true;
				}
			}
			
			// AVISO CADA MISSAO
			if (msgs == 1)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), msg1);
			// Each banner spans the full width and half the screen height, starting height/2 −
			// height/3 from the top (180 px on a 1080-px screen). Banners are drawn whenever msgs
			// matches, whether or not play is running.
			if (msgs == 2)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), msg2);
			
			if (msgs == 3)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), msg3);
			if (msgs == 4)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), msg4);
			if (msgs == 5)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), msg5);
			
			if (msgs == 6)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), missaoCompleta);
			
			// msgs 7 draws msg6, the defeat banner. msgs 6 draws missaoCompleta.
			if (msgs == 7)
				GUI.DrawTexture(new Rect(0, (Screen.height/2)-(Screen.height/3), Screen.width, Screen.height/2), msg6);
		}
		
		
		// TELA TERMINO
		if (mostrarPontos)
		{
			// The victory panel is the centre half of the width and the middle third of the
			// height. Its three button frames are width/10 wide and start at width/2 − width/5,
			// width/2 − width/20 and width/2 + width/10, which is 576, 864 and 1152 at 1920 px.
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/3)+(Screen.height/3), Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/4)+(Screen.width/2), Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/2)+(Screen.height/9), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/2)+(Screen.height/9), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/2)+(Screen.height/9)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)-(Screen.width/5))+(Screen.width/10)-1, (Screen.height/2)+(Screen.height/9), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/2)+(Screen.height/9), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/2)+(Screen.height/9), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/2)+(Screen.height/9)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)+(Screen.width/10))+(Screen.width/10)-1, (Screen.height/2)+(Screen.height/9), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/20), (Screen.height/2)+(Screen.height/9), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/20), (Screen.height/2)+(Screen.height/9), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/20), (Screen.height/2)+(Screen.height/9)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)-(Screen.width/20))+(Screen.width/10)-1, (Screen.height/2)+(Screen.height/9), 1, Screen.height/25), bordasBrncVert);
			
			// Uses the same thresholds as the rank stored in Tempo, but applies them to this run's
			// pontuacao, not the stored best.
			if (pontuacao >= 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
			if (pontuacao >= 2000 && pontuacao < 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
			if (pontuacao < 2000)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);
			
			GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
			// The reward text matches what the button coroutines add: 1 Tripu if Fase21Comp
			// already exists, 3 on the first completion.
			if (PlayerPrefs.HasKey("Fase21Comp"))
				GUI.Label(new Rect(Screen.width/3, (Screen.height/2)+(Screen.height/30), Screen.width/3, Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width/3, (Screen.height/2)+(Screen.height/30), Screen.width/3, Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5.5f), (Screen.height/2)+(Screen.height/9), Screen.width/15, Screen.height/25), jogarNovamente);
			// The left frame replays the level. The right frame (or Escape) exits, and the middle
			// frame goes to the next level. On this panel, all three pay the Tripu reward.
			if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/2)+(Screen.height/9), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/8.7f), (Screen.height/2)+(Screen.height/9), Screen.width/15, Screen.height/25), sairDaFase);
			if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/2)+(Screen.height/9), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/28), (Screen.height/2)+(Screen.height/9), Screen.width/15, Screen.height/25), proximaFase);
			if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/20), (Screen.height/2)+(Screen.height/9), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		// TELA DE DERROTA
		if (mostrarDerrota)
		{
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/5), Screen.width/2, (Screen.height/5.5f)), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/5), Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/5), 1, (Screen.height/5.5f)), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/5)+(Screen.height/5.5f), Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/4)+(Screen.width/2), (Screen.height/4)+(Screen.height/5), 1, (Screen.height/5.5f)), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)-(Screen.width/5))+(Screen.width/10)-1, (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)+(Screen.width/10))+(Screen.width/10)-1, (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			
			// The text is centred by hand: it starts width/7.5 left of the middle.
			GUI.Label(new Rect((Screen.width/2)-(Screen.width/7.5f), Screen.height/2, Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5.5f), (Screen.height/4)+(Screen.height/3.1f), Screen.width/15, Screen.height/25), jogarNovamente);
			// With mostrarPontos false, the replay and exit coroutines take their no-reward path,
			// so leaving after a defeat never changes Tripu.
			if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/8.7f), (Screen.height/4)+(Screen.height/3.1f), Screen.width/15, Screen.height/25), sairDaFase);
			if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		// MENSAGEM ANUNCIO
		if (mensagemAnuncio)
		{
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/6.2f), Screen.width/2, (Screen.height/4.5f)), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/6.2f), Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/6.2f), 1, (Screen.height/4.5f)), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, (Screen.height/4)+(Screen.height/6.2f)+(Screen.height/4.5f), Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/4)+(Screen.width/2), (Screen.height/4)+(Screen.height/6.2f), 1, (Screen.height/4.5f)), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)-(Screen.width/5))+(Screen.width/10)-1, (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f)+(Screen.height/25), Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(((Screen.width/2)+(Screen.width/10))+(Screen.width/10)-1, (Screen.height/4)+(Screen.height/3.1f), 1, Screen.height/25), bordasBrncVert);
			
			// The text and recompensa use the same low-money test as the offer trigger. Low money
			// with no aircraft seen for 2 seconds offers 200 coins. Otherwise the trigger was a
			// planet at 50 or below, and the heal is offered. When both hold, the coins win.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label(new Rect(Screen.width/3.9f, (Screen.height/4)+(Screen.height/5.3f), Screen.width/2.05f, Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label(new Rect(Screen.width/3.9f, (Screen.height/4)+(Screen.height/5.3f), Screen.width/2.05f, Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			
			GUI.DrawTexture(new Rect((Screen.width/2)-(Screen.width/5.5f), (Screen.height/4)+(Screen.height/3.1f), Screen.width/15, Screen.height/25), proximaFase);
			// Accept: restores time, stores MostrarAd as 1 and sets confirmar, so OferecerAnuncio
			// stops raising the panel and waits for the value 2.
			if (GUI.Button(new Rect((Screen.width/2)-(Screen.width/5), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			GUI.DrawTexture(new Rect((Screen.width/2)+(Screen.width/8.7f), (Screen.height/4)+(Screen.height/3.1f), Screen.width/15, Screen.height/25), sairDaFase);
			// Decline, by button or Escape: restores time and sets viuAnuncio, which turns
			// OferecerAnuncio off for the rest of the level.
			if (GUI.Button(new Rect((Screen.width/2)+(Screen.width/10), (Screen.height/4)+(Screen.height/3.1f), Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}

	/// <summary>
	/// Frame number of the last Escape press claimed. Its initial −1 never equals Time.frameCount,
	/// so the first press always counts.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true at most once per frame number, even though OnGUI runs several times per frame
	/// and GetKeyDown stays true for that whole frame. Callers combine it with || after GUI.Button,
	/// so it is only checked when the button was not clicked. Time.frameCount keeps advancing at
	/// timeScale 0, so Escape still works while paused.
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

	// BOTAO SAIR
	public IEnumerator BotaoSairFase()
	{
		// From the victory panel, leaving pays the reward. Tripu gains 1 if Fase21Comp exists,
		// otherwise it gains 3 and the key is created, so only the first completion pays 3.
		// Example: Tripu 7 becomes 10 the first time and 11 on a later win. Save writes the values
		// before the scene loads.
		if (mostrarPontos)
		{
			if (PlayerPrefs.HasKey("Fase21Comp"))
			{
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
				PlayerPrefs.SetString("Fase21Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
		}
		else
		{
			// timeScale has to be 1 before the wait, because WaitForSeconds counts scaled time and
			// would never finish while paused.
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}

	// BOTAO JOGAR NOVAMENTE
	public IEnumerator BotaoJogarNovamente()
	{
		// Same payout rule as BotaoSairFase, but this reloads this level instead of the world
		// scene.
		if (mostrarPontos)
		{
			if (PlayerPrefs.HasKey("Fase21Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 1;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 21");
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase21Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 21");
			}
		}
		else
		{
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 21");
		}
	}
	
	// BOTAO PROXIMA FASE
	public IEnumerator BotaoProximaFase()
	{
		// Started only from the victory panel, so it pays the reward without checking
		// mostrarPontos before loading the next level.
		if (PlayerPrefs.HasKey("Fase21Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 1;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 22");
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase21Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 22");
		}
	}
	
	/// <summary>
	/// Offers an ad during play only, while neither outcome is set and no offer has been declined
	/// or rewarded. After the player accepts in OnGUI, it waits for MostrarAd to read 2 before
	/// granting the reward.
	/// </summary>
	public void OferecerAnuncio()
	{
		if (!perdeu && !viuAnuncio && !ganhou)
		{
			// Both counters use scaled time, so they stand still while the ad panel has time
			// stopped.
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			// Searches for aircraft only every half second. Finding one resets tempoTolerancia, so
			// that counter measures time since an aircraft was last seen, in half-second steps.
			if (tempoVerificar >= 0.5f)
			{
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if (naveEmCena != null)
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else
				{
					tempoVerificar = 0;
				}
			}
			
			// Triggers on low money (below 40) with no aircraft for 2 seconds, or on either planet
			// at 50 vida or below.
			if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50 || planeta2Script.vida <= 50)
			{
				// Before acceptance, this stops time and shows the panel. It repeats on every
				// Update while the condition holds, but timers do not move with timeScale at 0.
				if (!confirmar)
				{
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				else
				{
					// The reward is checked only while the trigger condition still holds. When
					// MostrarAd reads 2, it is reset to 0, the reward is applied, and viuAnuncio
					// ends further offers.
					if (PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
						// Example: 30 money becomes 230. Any other recompensa sets both planets to
						// 100 vida.
						if (recompensa == 1)
						{
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200;
						}
						else
						{
							planeta1Script.vida = 100;
							planeta2Script.vida = 100;
						}
						viuAnuncio = true;
					}
				}
			}
		}
	}
}
