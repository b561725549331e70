/*
 * Runs one level as a timed script driven from Update once the interface reports it is ready.
 * Tempo advances a clock that shows intro banners, then spawns seven enemy waves in order, each
 * only after the field has been empty of tagged enemies for three seconds. A win scores the run
 * from planet health, protection health and money and keeps the best result in PlayerPrefs; a
 * loss, when planet health reaches zero, shows a message and then a defeat panel. OnGUI only reads
 * the shared flags (comecou, msgs, mostrarPontos, mostrarDerrota, mensagemAnuncio) to draw the
 * HUD, the side menu and the panels, and its buttons start coroutines that wait for the fade,
 * award points and load another scene. OferecerAnuncio pauses the game to offer an ad reward when
 * money or planet health runs low, and VerificarNave4 unlocks an achievement when a specific ship
 * clone appears.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The referenced scripts and textures are public fields set in the Inspector, and interfaceScript,
/// planeta1Script, protecaoScript and fades must be assigned, because Update, Tempo and OnGUI read
/// them every frame.
/// </summary>
[System.Serializable]	
public 	class Fase3 : MonoBehaviour
{
	public InterfaceScript            interfaceScript; //Gerencia elementos da tela
	
	public ValoresJogador             valoresJogador; //Última estratégia e informações de jogo
	
	public Planeta1                   planeta1Script;
	
	public Protecao                   protecaoScript;
	
	public Fades                      fades; //Script para a cena mudar suavemente
	
	public Texture                    fundoLevas; //Fundo das levas em tempo real
	
	public Texture                    bordasBrncHor; //Bordas brancas horizontais
	
	public Texture                    bordasBrncVert; //Bordas brancas verticais
	
	public Texture                    missaoCompleta; //Missão completa!
	
	public Texture                    jogarNovamente; //Tentar de novo a fase
	
	public Texture                    proximaFase; //Ir para a próxima fase
	
	public Texture                    botaoPause; //Botão para pausar o jogo
	
	public Texture                    sairDaFase; //Sair da fase
	
	public Texture                    mostrarMenu; //Mostrar menu de opções aux.
	
	public Texture                    esconderMenu; //Esconder menu de opções aux.
	
	public Texture                    iconPlaneta; //Ícone com o símbolo planeta
	
	public Texture                    iconLevas; //Ícone com vários bonecos
	
	public Texture                    iconFundos; //Ícone com rostos sorridentes
	
	public GUIStyle                   estiloPontos; //Estilo utilizado para exibir os pontos
	
	public float                      tempo; //Variável de tempo de jogo para narrar o jogo
	
	public float                      tempoLevas; //Levas variando com a passagem do tempo
	
	public float                      tempoSpawn; //Tempo de delay entre cada leva
	
	public float                      tempoPerdeu; //Tempo de mensagens para o jogador
	
	/// <summary>
	/// Number of waves spawned so far, from 0 to 7; each wave block in Tempo requires it to equal
	/// the previous wave's number, so waves fire strictly in order, and the HUD shows it as
	/// levas/7.
	/// </summary>
	public int                        levas; //Incremento de quantidade de inimigos
	
	public int                        pontosTripu; //Tripu para adquirir XP
	
	public Texture                    msg1; //Primeira mensagem para o jogador
	
	public Texture                    msg2; //Segunda mensagem para o jogador
	
	public Texture                    msg3; //Terceira mensagem para o jogador
	
	public Texture                    msg4; //Quarta mensagem para o jogador
	
	public Texture                    msg5; //Quinta mensagem para o jogador
	
	public Texture                    msg6; //Sexta mensagem para o jogador
	
	/// <summary>
	/// Chooses the full-width banner OnGUI draws: 1 to 5 show msg1 to msg5, 6 shows missaoCompleta,
	/// 7 shows msg6 after a loss, and 0 shows nothing.
	/// </summary>
	public int                        msgs; //Determina se certa mensagem deve ser mostrada
	
	/// <summary>
	/// Set by Tempo when the intro clock reaches 9 seconds and cleared on a win or a loss; it gates
	/// wave spawning, the HUD and side menu, and VerificarNave4.
	/// </summary>
	public bool                       comecou; //Define se o jogo começou para iniciar inimigos
	
	/// <summary>
	/// Toggled together with Time.timeScale by the side-menu button, so the button picks its icon
	/// from this flag rather than by comparing the float.
	/// </summary>
	public bool                       pause; //Pausar o jogo para Time.timeScale não ter margem de erro
	
	public bool                       menuOn; //Mostrar ou esconder o menu de opções
	
	public GameObject                 inimigo1; //Inimigo único para cada level
	
	public GameObject                 inimigo2; //Inimigo único para cada level
	
	/// <summary>
	/// Each leva flag records that its wave has been spawned; together with levas it keeps every
	/// wave block from firing twice, and leva7 plus an empty field is the win condition.
	/// </summary>
	public bool                       leva1; //Mostrar o level 1
	
	public bool                       leva2; //Mostrar o level 2
	
	public bool                       leva3; //Mostrar o level 3
	
	public bool                       leva4; //Mostrar o level 4
	
	public bool                       leva5; //Mostrar o level 5
	
	public bool                       leva6; //Mostrar o level 6
	
	public bool                       leva7; //Mostrar o level 7
	
	public bool                       ganhou; //Se ganhou o jogador
	
	public bool                       perdeu; //Se perdeu o jogador
	
	/// <summary>
	/// True while inimigoPresente holds a live enemy; cleared as soon as that one object is
	/// destroyed, which makes Tempo search the tag again.
	/// </summary>
	public bool                       existeInimigo; //Se existe um inimigo, sobrescreve estado do jogo
	
	/// <summary>
	/// Holds only one enemy found by tag, not the whole wave; a wave counts as cleared only when a
	/// fresh search finds no object tagged Inimigo at all.
	/// </summary>
	public GameObject                 inimigoPresente; //Atribui a variável a detecção de inimigo
	
	public bool                       mostrarPontos; //Tela de pontos
	
	/// <summary>
	/// Set six seconds after a loss, when the defeat panel with restart and exit buttons is drawn.
	/// </summary>
	public bool                       mostrarDerrota;
	
	public int                        pontuacao; //Pontos da cena
	
	/// <summary>
	/// Best score read from PlayerPrefs key PontosFase3 when the level is won; it is 0 when the key
	/// does not exist yet, so any first score beats it.
	/// </summary>
	public int                        pontuacaoAnterior; //Se já tem pontos, comparar com a anterior
	
	public Texture                    pontuacaoBaixa; //Resultado da cena
	
	public Texture                    pontuacaoMedia;
	
	public Texture                    pontuacaoAlta;
	
	/// <summary>
	/// Accumulates scaled time so OferecerAnuncio searches for ships only every half second, not
	/// every frame.
	/// </summary>
	public float                      tempoVerificar;
	
	/// <summary>
	/// Seconds since a ship tagged Aeronave was last seen; low money only triggers an ad offer
	/// after 2 seconds with no ship in the scene.
	/// </summary>
	public float                      tempoTolerancia; //Tolerância de tempo para anunciar
	
	public GameObject                 naveEmCena; //Objeto para verificar se existe uma nave em cena e não oferecer a premiação
	
	public bool                       mensagemAnuncio; //Se mostrar uma proposta de anúncio para o jogador
	
	/// <summary>
	/// Once true, OferecerAnuncio does nothing more for the rest of the level; it is set both when
	/// the player declines and when the reward is granted.
	/// </summary>
	public bool                       viuAnuncio; //Se o jogador visualizou o anúncio
	
	/// <summary>
	/// Set when the player accepts the offer; from then on OferecerAnuncio stops pausing and
	/// instead waits for the stored MostrarAd value to read 2 before paying out.
	/// </summary>
	public bool                       confirmar; //Confirmação do anúncio
	
	/// <summary>
	/// Written by OnGUI each frame the ad panel is drawn: 1 means add 80 money, any other value
	/// means restore planet health to 100, so the reward follows the message last shown.
	/// </summary>
	public int                        recompensa; //Recompensa de acordo com a necessidade
	
	public GameObject[]               navesEmCena; //Vericar naves em cena
	
	/// <summary>
	/// Once true, VerificarNave4 stops searching, so conquistaLiberada keeps its last value for the
	/// rest of the level.
	/// </summary>
	public bool                       usouNave; //Se usou a nave 4
	
	/// <summary>
	/// Read by Update on a win to write the achievement keys; only VerificarNave4 sets it.
	/// </summary>
	public bool                       conquistaLiberada; //Liberar essa conquista

	/// <summary>
	/// Resets the wave counter so the first wave block in Tempo can fire, and raises the
	/// interface's selecaoEstrategia flag for the initial team choice.
	/// </summary>
	public virtual void Start ()
	{
		levas = 0;
		
		interfaceScript.selecaoEstrategia = true; //Equipe inicial
	}
	
	/// <summary>
	/// Level logic and ad offers wait for interfaceScript.interfacePronta, and the ship check runs
	/// only after waves have started.
	/// </summary>
	public virtual void Update ()
	{
		if (interfaceScript.interfacePronta)
		{	
			Tempo (); //Funções do nivel são chamadas aqui
			
			OferecerAnuncio (); //Se aceitar, anúncio
		}
		
		if (comecou)
		{
			VerificarNave4 ();
		}
		
		// Writes the achievement only once: after Conquista03 exists the HasKey test fails on
		// every later frame; it needs a win and a prior sighting of the ship by VerificarNave4,
		// and SetInt replaces any existing Conquistas value with 3.
		if (ganhou && PlayerPrefs.HasKey("Conquista03") == false && conquistaLiberada == true)
		{
			print ("Conquista liberada!");
			
			PlayerPrefs.SetInt("Conquistas", 3);
			
			PlayerPrefs.SetString("Conquista03", "Liberada");
		}
	}
	
	/// <summary>
	/// Called every frame from Update once the interface is ready; it advances the intro clock,
	/// runs the wave state machine, scores a win and counts down a loss, all through fields that
	/// OnGUI reads.
	/// </summary>
	public virtual void Tempo ()
	{
		// Only used as the right-hand side of bool comparisons, so leva7 == a means the same as
		// leva7 == true.
		bool                          a = true;

		// Scaled by Time.deltaTime, which is 0 while Time.timeScale is 0, so pausing or an ad
		// offer freezes the intro schedule and every other timer here.
		tempo = tempo + (1 * Time.deltaTime); //Cálculo para levar o tempo do jogo a qualquer momento
		
		// Intro schedule by tempo in seconds: 2 shows msg1, 5 msg2, 6 msg3, 7 msg4, 8 msg5, and at
		// 9 waves start; no branch covers 3 to 5, so msg1 stays up from 2 to 5 seconds, and after
		// a win the reset of tempo does not replay this because ganhou is true.
		if (ganhou == false)
		{
			if (tempo >= 2 && tempo < 3)
			{
				msgs = 1;
			}
			
			if (tempo >= 5 && tempo < 6)
			{
				msgs = 2;
			}
			
			if (tempo >= 6 && tempo < 7)
			{
				msgs = 3;
			}
		
			if (tempo >= 7 && tempo < 8)
			{
				msgs = 4;
			}
			
			if (tempo >= 8 && tempo < 9)
			{
				msgs = 5;
			}
			
			// Any frame in the window from 9 to 10 seconds flips comecou; the window is a full
			// second wide so a long frame cannot skip past it.
			if (tempo >= 9 && tempo < 10)
			{
				comecou = true;
				
				msgs = 0;
			}
			
		}
		
		if (comecou == true)
		{
			tempoLevas = tempoLevas + (1 * Time.deltaTime);
			
			interfaceScript.interfaceBasica = true;
			
			// Enemy tracking: with no live reference, the delay counter runs and the tag is
			// searched again; finding something switches to the other branch next frame, and a
			// reference that is still alive simply sets existeInimigo.
			if (existeInimigo == false)
			{
				if (inimigoPresente)
				{
					existeInimigo = true;
				}
				else
				{
					tempoSpawn = tempoSpawn + (1 * Time.deltaTime);
					
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					
					// Victory needs wave 7 to have been spawned and three seconds of frames with
					// no tagged enemy; tempo restarts at 0 so the mission-complete banner stays up
					// three seconds before the scoring block below runs.
					if (leva7 == a && ganhou == false && tempoSpawn >= 3)
					{
						msgs = 6;
					
						tempo = 0;
						
						ganhou = true;
						
						comecou = false;
					
						interfaceScript.interfaceBasica = false;
					}				
				}			
			}
			else
			{
				// Unity reports a destroyed object as false here, so killing the tracked enemy
				// resets the spawn delay and sends the next frame back to the search, which may
				// find another survivor of the same wave.
				if (!inimigoPresente)
				{
					tempoSpawn = 0;
					
					existeInimigo = false;
				}			
			}		
			
			
			// Wave 1 has no delay condition, so it spawns on the first frame comecou is true: two
			// inimigo1 at x = -3.2 and 3.2.
			if (existeInimigo == false && levas == 0 && leva1 == false)
			{
				Instantiate(inimigo1, new Vector2(-3.2f, 0), Quaternion.identity);
				
				Instantiate(inimigo1, new Vector2(3.2f, 0), Quaternion.identity);
				
				leva1 = true;
				levas = 1;
			}
			
			// Each later wave needs the previous wave's levas number and flag, its own flag unset,
			// and three seconds of empty field; zeroing tempoSpawn first stops the next block from
			// also passing its delay test in the same frame. Wave 2 is four enemies: inimigo1
			// left, right and bottom, inimigo2 at the top (y = 5.3).
			if (existeInimigo == false && levas == 1 && leva1 == a && leva2 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
			
				Instantiate(inimigo1, new Vector2(-3.2f, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2f, 0), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, 5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(0, -5.3f), Quaternion.identity);
					
					leva2 = true;
					levas = 2;
				
			}
			
			// Wave 3 is six enemies: two inimigo1 on each side at y = 1 and -1, inimigo2 at the
			// top and inimigo1 at the bottom.
			if (existeInimigo == false && levas == 2 && leva2 == a && leva3 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(-3.2f, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2f, -1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2f, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2f, -1), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, 5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(0, -5.3f), Quaternion.identity);
					
					leva3 = true;
					levas = 3;
				
			}
			
			// Wave 4 is eight enemies: the four side inimigo1 of wave 3, two inimigo2 at the top
			// at x = 1 and -1, and two inimigo1 at the bottom at the same x values.
			if (existeInimigo == false && levas == 3 && leva3 == a && leva4 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(-3.2f, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2f, -1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2f, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2f, -1), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(1, 5.3f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-1, 5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, -5.3f), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, -5.3f), Quaternion.identity);
					
					leva4 = true;
					levas = 4;
				
			}
			
			// Wave 5 switches to three inimigo2 only: top, left and right.
			if (existeInimigo == false && levas == 4 && leva4 == a && leva5 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(0, 5.3f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
					
					leva5 = true;
					levas = 5;
				
			}
			
			// Wave 6 is again three inimigo2, with the bottom spot replacing the top one.
			if (existeInimigo == false && levas == 5 && leva5 == a && leva6 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(0, -5.3f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
					
					leva6 = true;
					levas = 6;
				
			}
			
			// Wave 7 is five inimigo2: top, both sides at y = 3 and both sides at y = 0; setting
			// leva7 here arms the victory check above.
			if (existeInimigo == false && levas == 6 && leva6 == a && leva7 == false && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(0, 5.3f), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2f, 3), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(3.2f, 3), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
					
					leva7 = true;
					levas = 7;
				
			}
			
		}
		
		
		// Runs once per win: every score range below sets mostrarPontos, and each int falls in
		// exactly one range. The score adds ten points per unit of planet health, protection
		// health and current money; for example 100, 80 and 120 give 1000 + 800 + 1200 = 3000,
		// which lands in Media.
		if (ganhou == true && mostrarPontos == false && tempo >= 3)
		{
			// GetInt returns 0 for a missing key, so on the first win pontuacaoAnterior is 0.
			pontuacaoAnterior = PlayerPrefs.GetInt ("PontosFase3");
		
			msgs = 0;
		
			pontuacao = pontuacao + (planeta1Script.vida * 10);
			
			pontuacao = pontuacao + (protecaoScript.vida * 10);
			
			pontuacao = pontuacao + (interfaceScript.dinheiroAtual * 10);

			// Keeps the best score: PontosFase3 is written when it does not exist or when this run
			// beats the stored value.
			if (PlayerPrefs.HasKey("PontosFase3") == false)
			{
				PlayerPrefs.SetInt ("PontosFase3", pontuacao);
			}
			else
			{
				if (pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetInt ("PontosFase3", pontuacao);
				}
			}
		
			// The grade string in PontuacaoFase3 is replaced only when the new score beats the
			// previous best score, not the previous grade; with a stored best of 3000 (Media), a
			// run of 3600 writes Alta, while a run of 2500 leaves Media.
			if (pontuacao >= 3500)
			{
				if (PlayerPrefs.HasKey("PontuacaoFase3") == false)
				{
					PlayerPrefs.SetString ("PontuacaoFase3", "Alta");
					
					mostrarPontos = true;
				}
				else
				{
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString ("PontuacaoFase3", "Alta");
						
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
				if (PlayerPrefs.HasKey("PontuacaoFase3") == false)
				{
					PlayerPrefs.SetString ("PontuacaoFase3", "Media");
					
					mostrarPontos = true;
				}
				else
				{
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString ("PontuacaoFase3", "Media");
						
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
			}
		
			// A low grade is stored only when no grade exists yet, so Baixa never replaces a
			// better stored grade.
			if (pontuacao < 2000)
			{
				if (PlayerPrefs.HasKey("PontuacaoFase3") == false)
				{
					PlayerPrefs.SetString ("PontuacaoFase3", "Baixa");
					
					mostrarPontos = true;
				}
				else
				{
					mostrarPontos = true;
				}
			}
			
		}
		
		
		// Checked each frame Tempo runs; a planet health of 0 or less starts the loss sequence
		// below.
		if (planeta1Script.vida <= 0)
		{
			perdeu = true;
		}
		
		// The loss stops spawning and hides the basic HUD, then tempoPerdeu shows banner 7 (msg6)
		// from 3 to 6 seconds and raises the defeat panel after 6.
		if (perdeu == true)
		{
			comecou = false;
			
			interfaceScript.interfaceBasica = false;
			
			tempoPerdeu = tempoPerdeu + (1 * Time.deltaTime);

			if (tempoPerdeu >= 3 && tempoPerdeu < 6)
			{
				msgs = 7;
			}
			else if (tempoPerdeu > 6)
			{
				msgs = 0;
				
				mostrarDerrota = true;
			}
		}
		
	}
	
	/// <summary>
	/// Drawn with immediate-mode GUI, so every rect is recomputed on each call from fractions of
	/// Screen.width and Screen.height and scales with resolution. The HUD and side menu need
	/// comecou, the banners need interfacePronta, while the score, defeat and ad panels are drawn
	/// whenever their flags are set.
	/// </summary>
	public virtual void OnGUI ()
	{
		if (interfaceScript.interfacePronta)
		{
			if (comecou == true)
			{
				// Three stat boxes along the top: planet health at x = w/2 - w/2.1, money at w/2 -
				// w/4.2 and waves at w/2; on a 1920-pixel-wide screen the first starts at 960 -
				// 914.3 ≈ 46 px.
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				
				GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				
				// Icons are w/15 wide with ScaleToFit so they keep their aspect ratio inside the
				// left part of each box.
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
		
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				
				GUI.DrawTexture (new Rect (Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
		
				// Values sit w/13.9 to the right of each box's left edge, just past the w/15 icon;
				// the wave label reads like 3/7.
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + planeta1Script.vida, interfaceScript.estiloMSG2);
				
				GUI.Label (new Rect (Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2); 
				
				GUI.Label (new Rect (Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + levas + "/7", interfaceScript.estiloMSG2);
				
				// The expanded side menu is a w/12-wide column on the right edge: restart at the
				// top, then pause or resume, exit, and a smaller hide button. Each is a texture
				// with a transparent, empty-label Button on the same rect, so the texture acts as
				// the button.
				if (menuOn == true)
				{ 			
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, 1, Screen.height / 18), bordasBrncVert);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, 1, Screen.height / 18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, 1, Screen.height / 18), bordasBrncVert);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert);
					
					// The fade and the coroutine start together; the coroutine waits
					// fades.tempoFade before loading, so the scene change happens under the fade.
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente);
					
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						
						StartCoroutine (BotaoJogarNovamente());
					}
					
					if (pause == false)
					{ 	
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
						
						// Escape also pauses, through EscapePressionado, which returns true at
						// most once per frame even though OnGUI runs several times a frame, so one
						// press cannot both open the menu and pause, or pause and resume.
						if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
						{
							// Setting timeScale to 0 also zeroes Time.deltaTime, which stops every
							// timer in Tempo and OferecerAnuncio while paused.
							Time.timeScale = 0;
							
							pause = true;
						}
					}
					else
					{
						// While paused, the proximaFase texture is reused as the resume icon on
						// the same rect.
						GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
						
						if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1;
							
							pause = false;
						}					
					}
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
					
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						
						StartCoroutine (BotaoSairFase());
					}
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
					
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG))
					{
						menuOn = false;
					}			
				}
				else
				{ 	
					// The collapsed menu is one short button of height h/26 in the top-right
					// corner; Escape opens it too.
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
					
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);

					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert);
					GUI.DrawTexture (new Rect (Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
					
					if (GUI.Button (new Rect (Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || EscapePressionado())
					{
						menuOn = true;
					}
				}
			}
		
			// Banners cover the full width, from y = h/2 - h/3 with height h/2, and only the one
			// matching msgs is drawn.
			if (msgs == 1)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
			}
			
			if (msgs == 2)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
			}
			
			if (msgs == 3)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
			}
			
			if (msgs == 4)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
			}
			
			if (msgs == 5)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
			}
			
			if (msgs == 6)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
			}
			
			if (msgs == 7)
			{
				GUI.DrawTexture (new Rect (0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);		
			}
			
		}
		
		// Score panel: a box from w/4 to 3w/4 and h/3 to 2h/3 with one-pixel white borders, then
		// three w/10-wide button frames starting at w/2 - w/5, w/2 - w/20 and w/2 + w/10 for
		// restart, next level and exit.
		if (mostrarPontos == true)
		{
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
			
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
		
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
			
			// Uses the same 3500 and 2000 thresholds as the grading in Tempo, so the grade image
			// matches this run rather than the stored grade.
			if (pontuacao >= 3500)
			{
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			}
			
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			}
			
			if (pontuacao < 2000)
			{
				GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			}
			
			GUI.Label (new Rect (Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " +  pontuacao, interfaceScript.estiloMSG); 
			
			// The reward label mirrors the coroutines: +1 Tripu when Fase3Comp already exists, +3
			// on the first completion.
			if (PlayerPrefs.HasKey ("Fase3Comp"))
			{
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG); 
			}
			else
			{
				GUI.Label (new Rect (Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			}
		
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
			
			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				
				StartCoroutine (BotaoJogarNovamente());
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
				
			// Escape on the score panel exits to the world scene, which also collects the points.
			if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || EscapePressionado())
			{
				fades.fadeIn = true;
				
				StartCoroutine (BotaoSairFase());
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
			
			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				
				StartCoroutine (BotaoProximaFase());
			}
			
		}
		
		// Defeat panel with restart and exit only; these coroutines see mostrarPontos false, so no
		// points are awarded.
		if (mostrarDerrota == true)
		{
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, Screen.height / 5.5f), fundoLevas);
			
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
		
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.Label (new Rect (Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
		
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
			
			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				
				StartCoroutine (BotaoJogarNovamente());
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
				
			if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				
				StartCoroutine (BotaoSairFase());
			}
			
		}
		
		// Ad offer panel, raised by OferecerAnuncio while the game is paused with timeScale 0.
		if (mensagemAnuncio == true)
		{
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);
			
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
		
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
		
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// Uses the same money and tolerance test as OferecerAnuncio; when it fails, the offer
			// must have come from low planet health, so the planet message and reward 2 are
			// chosen.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{		
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 80 moedas.", interfaceScript.estiloUI);
				
				recompensa = 1;
			}
			else
			{
				GUI.Label (new Rect (Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				
				recompensa = 2;
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
			
			// Accepting resumes time, stores MostrarAd = 1 and sets confirmar, after which
			// OferecerAnuncio stops re-pausing and waits for MostrarAd to read 2.
			if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
			{
				Time.timeScale = 1;
				
				PlayerPrefs.SetInt ("MostrarAd", 1);
				
				confirmar = true;
				
				mensagemAnuncio = false;
			}
			
			GUI.DrawTexture (new Rect (Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
				
			// Declining resumes time and sets viuAnuncio, which ends all offers for this level.
			if (GUI.Button (new Rect (Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1;
				
				viuAnuncio = true;
				
				mensagemAnuncio = false;
			}		
		}
	}

	/// <summary>
	/// Frame number of the last Escape press reported; -1 matches no real frame, so the first press
	/// always counts.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Input.GetKeyDown stays true for the whole frame in which Escape goes down, so recording
	/// Time.frameCount lets only the first caller in that frame see it.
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
	/// With the score panel showing, it reads Tripu fresh from PlayerPrefs, adds 1 if Fase3Comp
	/// exists or else 3 and marks the level complete, saves, and loads Mundo 1; a stored Tripu of
	/// 10 becomes 13 on a first completion. Without the panel it only leaves the level.
	/// </summary>
	public virtual IEnumerator BotaoSairFase ()
	{
		if (mostrarPontos == true)
		{
			if (PlayerPrefs.HasKey("Fase3Comp") == true )
			{
				yield return new WaitForSeconds (fades.tempoFade);
		
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
		
				pontosTripu = pontosTripu + 1;
		
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
		
				Application.LoadLevel ("Mundo 1");
				
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
		
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
		
				pontosTripu = pontosTripu + 3;
		
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.SetString ("Fase3Comp", "Completa");
				
				PlayerPrefs.Save();

				Application.LoadLevel ("Mundo 1");
			}
		
		}
		else
		{
			// WaitForSeconds runs on scaled time, so timeScale is restored first; otherwise
			// leaving from the paused menu would wait forever.
			Time.timeScale = 1;
			yield return new WaitForSeconds (fades.tempoFade);
		
			Application.LoadLevel ("Mundo 1");
		}
		
	}
	
	/// <summary>
	/// Same awarding rules as BotaoSairFase, so a finished run collects its Tripu points whichever
	/// button is used; it then reloads Fase 3.
	/// </summary>
	public virtual IEnumerator BotaoJogarNovamente ()
	{
		if (mostrarPontos == true)
		{
			if (PlayerPrefs.HasKey("Fase3Comp") == true )
			{
				yield return new WaitForSeconds (fades.tempoFade);
		
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
				
				pontosTripu = pontosTripu + 1;
				
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				Application.LoadLevel ("Fase 3");
				
			}
			else
			{
				yield return new WaitForSeconds (fades.tempoFade);
		
				pontosTripu = PlayerPrefs.GetInt ("Tripu");
		
				pontosTripu = pontosTripu + 3;
		
				PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
				PlayerPrefs.SetString ("Fase3Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel ("Fase 3");
			}
		
		}
		else
		{
			// Restores time before waiting, for the same reason as exiting: a restart from the
			// paused menu would never finish its WaitForSeconds.
			Time.timeScale = 1;
			yield return new WaitForSeconds (fades.tempoFade);
		
			Application.LoadLevel ("Fase 3");
		}
		
	}
	
	/// <summary>
	/// Only reachable from the score panel, so it awards points without checking mostrarPontos: +1
	/// if Fase3Comp exists, otherwise +3 and the completion mark, then it loads Fase 4.
	/// </summary>
	public virtual IEnumerator BotaoProximaFase ()
	{
		if (PlayerPrefs.HasKey("Fase3Comp") == true )
		{
			yield return new WaitForSeconds (fades.tempoFade);
		
			pontosTripu = PlayerPrefs.GetInt ("Tripu");
			pontosTripu = pontosTripu + 1;
			PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
			PlayerPrefs.Save();
			
			Application.LoadLevel ("Fase 4");
				
		}
		else
		{
			yield return new WaitForSeconds (fades.tempoFade);
		
			pontosTripu = PlayerPrefs.GetInt ("Tripu");
			pontosTripu = pontosTripu + 3;
			PlayerPrefs.SetInt ("Tripu", pontosTripu);
				
			PlayerPrefs.SetString ("Fase3Comp", "Completa");
			
			PlayerPrefs.Save();
			
			Application.LoadLevel ("Fase 4");
		}
		
	}
	
	/// <summary>
	/// Runs while the level is neither won nor lost and no offer has been used or declined. It
	/// searches for ships every half second, resetting tempoTolerancia when one is found, then
	/// offers an ad when money is below 40 with two seconds of no ship, or when planet health is 50
	/// or less. With money 30 and tolerance 2.4, or with planet health 45, the offer fires.
	/// </summary>
	public virtual void        OferecerAnuncio ()
	{
		if (perdeu == false && ganhou == false)
		{
			if (viuAnuncio == false)
			{
				tempoVerificar = tempoVerificar + (1 * Time.deltaTime);
				
				tempoTolerancia = tempoTolerancia + (1 * Time.deltaTime);
				
				if (tempoVerificar >= 0.5f)
				{
					naveEmCena = GameObject.FindWithTag ("Aeronave"); //Se existir uma nave, não oferecer
					
					if (naveEmCena != null)
					{
						tempoTolerancia = 0; //Conta do 0
						
						tempoVerificar = 0;
					}
					else
					{
						tempoVerificar = 0;
					}
				}
				
				// && binds tighter than ||, so low planet health triggers the offer alone,
				// regardless of money or tolerance.
				if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50))
				{
					// Before acceptance it pauses and raises the panel again on every frame the
					// condition holds; because deltaTime is then 0, the timers above stay frozen
					// until the player answers.
					if (confirmar == false)
					{
						Time.timeScale = 0;
						
						mensagemAnuncio = true;			
					}
					else
					{
						// After acceptance it polls MostrarAd; when it reads 2 the value is reset
						// to 0 so it is not consumed twice, the chosen reward is applied, and
						// viuAnuncio ends further offers.
						if (PlayerPrefs.GetInt ("MostrarAd") == 2)
						{
							PlayerPrefs.SetInt ("MostrarAd", 0);
							
							if (recompensa == 1)
							{
								interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 80;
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
		
		}

	}
	
	/// <summary>
	/// While the achievement is not yet unlocked, it lists every object tagged Aeronave each frame
	/// and looks for one named Nave4(Clone), the name Unity gives an instance of a prefab named
	/// Nave4.
	/// </summary>
	public virtual void        VerificarNave4 ()
	{
		if (usouNave == false)
		{
			navesEmCena = GameObject.FindGameObjectsWithTag ("Aeronave");

			for (int i = 0, l = navesEmCena.Length; i < l; i++)
			{
				// A match unlocks the achievement and stops the search for good; each non-matching
				// ship checked before it sets conquistaLiberada to false, and with no ships the
				// loop does not run and the flag is left as is.
				if (navesEmCena[i].name == "Nave4(Clone)")
				{
					print ("Conquista liberada!");
					
					usouNave = true;
					
					conquistaLiberada = true;
					
					break;
				}
				else
				{
					conquistaLiberada = false;
				}
			}
		
		}
	}
	
	public virtual void Main ()
	{
	}
	
}
