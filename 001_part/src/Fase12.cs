/*
 * Runs one level of a wave-defence game: a timed intro of message cards, ten scripted enemy waves,
 * and the win, loss, scoring and ad-reward flows. Everything is driven from Update and drawn in
 * OnGUI with Unity's immediate-mode GUI. Once the shared InterfaceScript reports interfacePronta,
 * Update calls Tempo and OferecerAnuncio, and it calls VerificarNave12 while the waves run. Tempo
 * advances the timers, spawns waves and sets the msgs code and the ganhou, perdeu, mostrarPontos
 * and mostrarDerrota flags, which OnGUI reads to choose what to draw. Buttons in OnGUI change
 * Time.timeScale and start coroutines that wait out the fade, write rewards to PlayerPrefs and
 * load another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Fase12 : MonoBehaviour
{
	/// <summary>
	/// Supplies the ready flag, the HUD toggle, the current money, the coin icon and the GUI styles
	/// used throughout; every Update and OnGUI pass reads it, so it must be assigned.
	/// </summary>
	public InterfaceScript interfaceScript;
	
	public ValoresJogador valoresJogador;
	
	/// <summary>
	/// Its vida is the loss condition (at or below 0) and an ad trigger (at or below 50), and it
	/// adds 10 points per unit to the score.
	/// </summary>
	public Planeta1 planeta1Script;
	
	/// <summary>
	/// Only its vida is read here, as a score term worth 10 points per unit.
	/// </summary>
	public Protecao protecaoScript;

	/// <summary>
	/// Setting fadeIn starts the screen fade; the exit coroutines then wait fades.tempoFade seconds
	/// before loading a scene.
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
	/// Seconds since the level loaded, scaled by Time.timeScale. It drives the intro card schedule,
	/// and after a win it is reset to 0 so the score tally waits 3 more seconds.
	/// </summary>
	public float tempo;
	
	public float tempoLevas;
	
	/// <summary>
	/// Seconds spent with no tracked enemy. Each wave after the first needs at least 3, and the
	/// victory check needs 3 after the last wave.
	/// </summary>
	public float tempoSpawn;
	
	/// <summary>
	/// Seconds since the loss: from 3 to 6 the defeat card shows, and above 6 the defeat panel
	/// shows.
	/// </summary>
	public float tempoPerdeu;
	
	/// <summary>
	/// Number of the last wave spawned, from 0 to 10. It is shown in the HUD as levas/10 and is
	/// used with the leva flags to pick the next wave.
	/// </summary>
	public int levas;
	
	/// <summary>
	/// Working copy of the "Tripu" PlayerPrefs value, read and written back in the exit coroutines.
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
	/// Which full-width card OnGUI draws: 1 to 5 are the intro cards msg1 to msg5, 6 is the
	/// mission-complete card, 7 is the defeat card msg6, and 0 draws none.
	/// </summary>
	public int msgs;
	
	/// <summary>
	/// True while waves run. The intro timer sets it at 9 seconds, and a win or a loss clears it.
	/// It gates the HUD and VerificarNave12.
	/// </summary>
	public bool comecou;
	
	/// <summary>
	/// Tracks whether the pause button set Time.timeScale to 0, and chooses which of the toggle
	/// button's two faces is drawn.
	/// </summary>
	public bool pause;
	
	/// <summary>
	/// Chooses between the full right-side menu and the small collapsed tab. It starts false, so
	/// only the tab shows at first.
	/// </summary>
	public bool menuOn;
	
	public GameObject inimigo1;
	
	public GameObject inimigo2;
	
	/// <summary>
	/// One-shot flags, one per wave. Each wave block needs the previous flag set and its own flag
	/// unset, so every wave spawns once and in order even though Tempo runs every frame.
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
	
	public bool ganhou;
	
	public bool perdeu;
	
	/// <summary>
	/// True once an enemy has been found and is being tracked; cleared when that tracked object is
	/// destroyed.
	/// </summary>
	public bool existeInimigo;
	
	/// <summary>
	/// The one enemy being watched. Unity's overloaded equality makes a destroyed object test as
	/// null, which the !inimigoPresente checks rely on.
	/// </summary>
	public GameObject inimigoPresente;
	
	/// <summary>
	/// Set once the score has been tallied. It shows the victory panel, closes the tally gate so
	/// the bonus is added only once, and makes the exit coroutines pay out the reward.
	/// </summary>
	public bool mostrarPontos;
	
	/// <summary>
	/// Shows the defeat panel once 6 seconds have passed since the loss.
	/// </summary>
	public bool mostrarDerrota;
	
	/// <summary>
	/// Score built only at victory; the tally adds to whatever value this field already holds.
	/// </summary>
	public int pontuacao;
	
	/// <summary>
	/// Best score from "PontosFase12". It is read before that key is overwritten, so the tier
	/// comparison sees the old best; it keeps its serialized value when no best is stored.
	/// </summary>
	public int pontuacaoAnterior;
	
	public Texture pontuacaoBaixa;
	
	public Texture pontuacaoMedia;
	
	public Texture pontuacaoAlta;
	
	/// <summary>
	/// Accumulator for the half-second poll that looks for ships tagged "Aeronave".
	/// </summary>
	public float tempoVerificar;
	
	/// <summary>
	/// Seconds since that poll last saw a ship; with money under 40, reaching 2 triggers the ad
	/// offer.
	/// </summary>
	public float tempoTolerancia;
	
	public GameObject naveEmCena;
	
	/// <summary>
	/// True while the ad prompt panel shows; it is always set together with Time.timeScale 0.
	/// </summary>
	public bool mensagemAnuncio;
	
	/// <summary>
	/// Once true, OferecerAnuncio stops offering for the rest of the run, whether the ad was
	/// declined or rewarded.
	/// </summary>
	public bool viuAnuncio;
	
	/// <summary>
	/// Set when the player accepts the prompt; OferecerAnuncio then stops pausing and waits for the
	/// stored MostrarAd value to read 2.
	/// </summary>
	public bool confirmar;
	
	/// <summary>
	/// Reward kind chosen by the prompt's text branch: 1 gives 160 money, and any other value
	/// restores planet vida to 100.
	/// </summary>
	public int recompensa;
	
	public GameObject[] navesEmCena;
	
	/// <summary>
	/// Latched once an object named "Nave12(Clone)" is seen; after that, VerificarNave12 stops
	/// scanning.
	/// </summary>
	public bool usouOutraNave;
	
	/// <summary>
	/// Must still be true at victory for Update to write the achievement; VerificarNave12 sets it.
	/// </summary>
	public bool conquistaLiberada;
	
	//Algumas variaveis definidas de inicio
	public virtual void Start ()
	{
		// Three points 3 units apart at height 5.3. Start assigns them, so any inspector values
		// for these fields are replaced.
		posicEsquerda = new Vector2(-3, 5.3f);
		posicMeio = new Vector2(0, 5.3f);
		posicDireita = new Vector2(3, 5.3f);
		// Starting at 0 lets the first wave block, which waits on levas == 0, fire as soon as the
		// waves begin.
		levas = 0;
		
		// Set on the shared interface at startup; nothing below is timed until that script reports
		// interfacePronta.
		interfaceScript.selecaoEstrategia = true;
	}
	
	public virtual void Update ()
	{
		// Timers, waves and the ad offer stay frozen until the interface reports ready; the same
		// flag gates most of OnGUI.
		if (interfaceScript.interfacePronta)
		{
			Tempo();
			
			OferecerAnuncio();
		}
			
		if (comecou)
		{
			VerificarNave12 ();
		}
		
		// Written at most once, because HasKey passes on every later frame. It needs a win with
		// conquistaLiberada still true from the ship scan.
		if (ganhou && !PlayerPrefs.HasKey("Conquista12") && conquistaLiberada)
		{
			print ("Conquista liberada!");
			
			PlayerPrefs.SetInt ("Conquistas", 12);
			PlayerPrefs.SetString("Conquista12", "Liberada");
		}
	}
	
	public virtual void Tempo ()
	{
		// pode is always true, so each "== pode" test below is the same as testing the flag
		// itself.
		bool pode = true;
		// deltaTime is scaled by Time.timeScale, so this timer and the others stop while the game
		// is paused or while the ad prompt holds time at 0.
		tempo += 1 * Time.deltaTime;

		//A contagem do timer que coloca as mensagens
		if (!ganhou)
		{
			// Each card starts inside its one-second window, and msgs keeps its value until
			// another window sets it. Between 3 and 5 seconds msgs stays 1, so the first card
			// shows about 3 seconds; at tempo 6.4 msgs becomes 3. The !ganhou guard stops this
			// schedule from replaying after victory resets tempo to 0.
			if (tempo >= 2 && tempo < 3 )
				msgs = 1;
			if (tempo >= 5 && tempo < 6 )
				msgs = 2;
			if (tempo >= 6 && tempo < 7 )
				msgs = 3;
			if (tempo >= 7 && tempo < 8 )
				msgs = 4;
			if (tempo >= 8 && tempo < 9 )
				msgs = 5;
			if (tempo >= 9 && tempo < 10 )
			{
				// Reaching 9 seconds starts the waves and clears the card; later frames inside the
				// same window repeat this with no effect.
				comecou = true;
				msgs = 0;
			}
		}
		
		if (comecou)
		{
			tempoLevas += 1 * Time.deltaTime;
			
			// This shared HUD flag is set on every frame of play and turned off on win and on
			// loss.
			interfaceScript.interfaceBasica = true;
			
			//esse if que faz as levas comecarem a aparecer
			if (!existeInimigo)
			{
				// Enemies are tracked one at a time. While none is tracked, tempoSpawn grows and
				// FindWithTag picks any object tagged "Inimigo"; the next frame then marks it
				// tracked. Destroying the tracked enemy resets the count below, so tempoSpawn
				// reaches 3 only after about 3 seconds in which no tagged enemy was found.
				if (!inimigoPresente)
				{
					tempoSpawn += 1 * Time.deltaTime;
					
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					
					// Victory comes when the last wave has spawned and no enemy has been found for
					// 3 seconds. tempo restarts at 0 for the 3-second card before scoring, and
					// comecou false ends spawning and the ship scan.
					if (leva10 == pode && !ganhou && tempoSpawn >= 3)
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
			else if (!inimigoPresente)
			{
				// The tracked enemy was destroyed, so the wait restarts and the next wave's
				// 3-second gap counts from now.
				tempoSpawn = 0;
				existeInimigo = false;
			}
			
			// The first wave, 2 enemies, needs no wait; it spawns on the first frame of play that
			// has no tracked enemy.
			if (!existeInimigo && levas == 0 && !leva1)
			{
				Instantiate (inimigo1, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			
			if (!existeInimigo && levas == 1 && leva1 == pode && !leva2 && tempoSpawn >= 3)
			{
				// Resetting tempoSpawn inside each wave makes the next wave's check, later in this
				// same frame, fail; without it, several waves could spawn at once.
				tempoSpawn = 0;
				
				// Wave sizes run 2, 3, 4, 5, 7, 7, 8, 10, 10, 10. Through wave 5, inimigo1 spawns
				// at the sides (x ±3.2) and inimigo2 along the bottom (y -5.3); waves 6 to 9 swap
				// the two, and wave 10 uses inimigo2 only.
				Instantiate (inimigo1, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(0, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva2 = true;
				levas = 2;
			}
			
			if (!existeInimigo && levas == 2 && leva2 == pode && !leva3 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate (inimigo1, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva3 = true;
				levas = 3;
			}
			
			if (!existeInimigo && levas == 3 && leva3 == pode && !leva4 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate (inimigo1, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(1, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(0, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-1, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva4 = true;
				levas = 4;
			}
			
			if (!existeInimigo && levas == 4 && leva4 == pode && !leva5 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				// Wave 5 adds a second enemy on each side at y -2, for 7 in all.
				Instantiate (inimigo1, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-3.2f, -2), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(1, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(0, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-1, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(3.2f, -2), Quaternion.identity);
				leva5 = true;
				levas = 5;
			}
			
			if (!existeInimigo && levas == 5 && leva5 == pode && !leva6 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate (inimigo2, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -2), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(1, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(0, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-1, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -2), Quaternion.identity);
				leva6 = true;
				levas = 6;
			}
			
			if (!existeInimigo && levas == 6 && leva6 == pode && !leva7 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate (inimigo2, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -2), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -2), Quaternion.identity);
				leva7 = true;
				levas = 7;
			}
			
			if (!existeInimigo && levas == 7 && leva7 == pode && !leva8 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				// Wave 8 adds a third enemy on each side at y -4; wave 9 repeats it exactly.
				Instantiate (inimigo2, new Vector2(-3.2f, -4), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -2), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -4), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -2), Quaternion.identity);
				leva8 = true;
				levas = 8;
			}
			
			if (!existeInimigo && levas == 8 && leva8 == pode && !leva9 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				Instantiate (inimigo2, new Vector2(-3.2f, -4), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -2), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -4), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -2), Quaternion.identity);
				leva9 = true;
				levas = 9;
			}
			
			if (!existeInimigo && levas == 9 && leva9 == pode && !leva10 && tempoSpawn >= 3)
			{
				tempoSpawn = 0;
				
				// The final wave uses the same 10 positions as waves 8 and 9, all inimigo2. After
				// it, the victory check above waits for these enemies to clear.
				Instantiate (inimigo2, new Vector2(-3.2f, -4), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-3.2f, -2), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-1.5f, -5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -4), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -3), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(3.2f, -2), Quaternion.identity);
				leva10 = true;
				levas = 10;
			}
		}
		
		if (ganhou && !mostrarPontos)
		{
			// The tally runs 3 seconds after the win, once the mission-complete card has shown.
			if (tempo >= 3)
			{
				msgs = 0;
				
				// Each point of planet vida, protection vida and money is worth 10. For example,
				// vida 80, protection 50 and money 200 give 800 + 500 + 2000 = 3300, a medium
				// tier.
				pontuacao += planeta1Script.vida*10;
				
				pontuacao += protecaoScript.vida*10;
				
				pontuacao += interfaceScript.dinheiroAtual*10;
				
				// The best score is kept: it is written on the first win and afterwards only when
				// beaten.
				if (!PlayerPrefs.HasKey("PontosFase12"))
				{
					PlayerPrefs.SetInt("PontosFase12", pontuacao);
				}
				else
				{
					pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase12");
					
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetInt("PontosFase12", pontuacao);
					}
				}
				
				// Tiers are 3500 and above high, 2000 to 3499 medium, and below 2000 low. The tier
				// string is written when none is stored or when this run beat the old best; every
				// branch sets mostrarPontos, which closes the tally gate after one pass.
				if (pontuacao >= 3500)
				{
					if (!PlayerPrefs.HasKey("PontuacaoFase12"))
					{
						PlayerPrefs.SetString("PontuacaoFase12", "Alta");
						
						mostrarPontos = true;
					}
					else if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase12", "Alta");
						
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
				
				if (pontuacao >= 2000 && pontuacao < 3500)
				{
					if (!PlayerPrefs.HasKey("PontuacaoFase12"))
					{
						PlayerPrefs.SetString("PontuacaoFase12", "Media");
						
						mostrarPontos = true;
					}
					else if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase12", "Media");
						
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
				
				// The low tier is written only when no tier is stored, so it never replaces an
				// existing one.
				if (pontuacao < 2000)
				{
					if (!PlayerPrefs.HasKey("PontuacaoFase12"))
					{
						PlayerPrefs.SetString("PontuacaoFase12", "Baixa");
						
						mostrarPontos = true;
					}
					else
					{
						mostrarPontos = true;
					}
				}
			}
		}
		
		// Checked every frame; nothing in this class clears perdeu once it is set.
		if (planeta1Script.vida <= 0)
			perdeu = true;
		if (perdeu)
		{
			comecou = false;
			
			interfaceScript.interfaceBasica = false;
			
			tempoPerdeu += 1 * Time.deltaTime;
			
			// The defeat card shows from 3 to 6 seconds after the loss, and past 6 the panel
			// replaces it.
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
	/// OnGUI runs several times per frame, once per GUI event, so every block redraws on each pass
	/// and a button returns true only on the event that clicked it.
	/// </summary>
	public virtual void OnGUI ()
	{
		#region INTERFACE GERAL
		
		// Everything up to the victory panel waits for the interface to be ready; the victory,
		// defeat and ad panels below draw regardless.
		if (interfaceScript.interfacePronta)
		{
		#region INTERFACE BASICA
		// The HUD bar is laid out from screen fractions. At 1200 by 800, the slots start at x
		// 28.6, 314.3 and 600 and at y about 19, each 200 wide and 38 tall. Icons fill the left 80
		// pixels, and values are offset by 1200/13.9, about 86 pixels.
		if (comecou)
		{
		//Icone de fundo
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f), Screen.height/2-(Screen.height/2.1f), Screen.width/6, Screen.height/21), iconFundos);
		
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f), Screen.height/2-(Screen.height/2.1f), Screen.width/6, Screen.height/21), iconFundos);
		
		GUI.DrawTexture(new Rect((Screen.width/2), Screen.height/2-(Screen.height/2.1f), Screen.width/6, Screen.height/21), iconFundos);
		
		//Icone da vida do planeta
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f), Screen.height/2-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
		
		//Icone da moeda
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f), Screen.height/2-(Screen.height/2.1f), Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
		
		//Icone da fase
		GUI.DrawTexture(new Rect((Screen.width/2), Screen.height/2-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
		
		//Icone da vida do planeta
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f), Screen.height/2-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
		
		//Icone da moeda
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f), Screen.height/2-(Screen.height/2.1f), Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
		
		//Icone da fase
		GUI.DrawTexture(new Rect((Screen.width/2), Screen.height/2-(Screen.height/2.1f), Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
		
		//Valor da vida do planeta
		GUI.Label(new Rect(Screen.width/2-(Screen.width/2.1f) + (Screen.width/13.9f), Screen.height/2-(Screen.height/2.1f), Screen.width/6, Screen.height/21), ""+planeta1Script.vida, interfaceScript.estiloMSG2);
		
		//Valor do dinheiro
		GUI.Label(new Rect(Screen.width/2-(Screen.width/4.2f) + (Screen.width/13.9f), Screen.height/2-(Screen.height/2.1f), Screen.width/6, Screen.height/21), ""+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
		
		//Valor da fase
		GUI.Label(new Rect(Screen.width/2 + (Screen.width/13.9f), Screen.height/2-(Screen.height/2.1f), Screen.width/6, Screen.height/21), ""+levas+"/10", interfaceScript.estiloMSG2);
		#endregion
		
		#region INTERFACE DO MENU DA DIREITA
		// The menu stacks four boxes a twelfth of the screen wide at y 0, h/2 - h/2.3, h/2 - h/2.7
		// and h/2 - h/3.27. Each button has empty text and is drawn over the matching texture.
		if (menuOn)
		{
		//Fundo do fundo
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , 
			Screen.width/12, Screen.height/18), fundoLevas);
			
		//Bordas
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , 
			1, Screen.height/18), bordasBrncVert);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/18 , 
			Screen.width/12, 1), bordasBrncHor);
		
		//Segundo quadrado
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f) , 
			Screen.width/12, Screen.height/18), fundoLevas);
			
		//Bordas
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f) , 
			Screen.width/12, 1), bordasBrncHor);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f)+Screen.height/18,
			Screen.width/12, 1), bordasBrncHor);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f) , 
			1, Screen.height/18), bordasBrncVert);
		
		//Terceiro quadrado
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.7f) , 
			Screen.width/12, Screen.height/18), fundoLevas);
			
		//Bordas
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.7f) , 
			Screen.width/12, 1), bordasBrncHor);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.7f)+Screen.height/18, 		Screen.width/12, 1), bordasBrncHor);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.7f) , 
			1, Screen.height/18), bordasBrncVert);
		
		//Quarto quadrado
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/3.27f) , 
			Screen.width/12, Screen.height/26), fundoLevas);
			
		//Bordas
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/3.27f) , 
			Screen.width/12, 1), bordasBrncHor);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/3.27f)+Screen.height/26, 		Screen.width/12, 1), bordasBrncHor);
		
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/3.27f) , 
			1, Screen.height/26), bordasBrncVert);
		
		
		//Icone Jogar Novamente
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , 
			Screen.width/12, Screen.height/18), jogarNovamente);
		
		//Botao Jogar Novamente
		if (GUI.Button(new Rect(Screen.width - Screen.width/12, 0 , 
			Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG))
		{
			// Time scale goes back to 1 before the coroutine starts, because WaitForSeconds counts
			// scaled time and would never finish from a paused game.
			Time.timeScale = 1;
			fades.fadeIn = true;
			
			StartCoroutine(BotaoJogarNovamente());
		}
		
		// One rectangle with two faces toggles pause; Escape toggles it too, through
		// EscapePressionado.
		if (!pause)
		{
			//Pause
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f), Screen.width/12, Screen.height/18), botaoPause);
			
			if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f), Screen.width/12, Screen.height/18),
				"", interfaceScript.estiloMSG) || EscapePressionado())
			{
				// Time scale 0 freezes every deltaTime timer in Tempo and OferecerAnuncio.
				Time.timeScale = 0;
				pause = true;
			}
		}
		else
		{
			// When paused, the button's resume face uses the proximaFase texture.
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f), Screen.width/12, Screen.height/18), proximaFase);
			
			if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.3f), Screen.width/12, Screen.height/18), "", 
				interfaceScript.estiloMSG) || EscapePressionado())
			{
				Time.timeScale = 1;
				pause = false;
			}
		}
		
		//Botao Sair da Fase
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.7f) , 
			Screen.width/12, Screen.height/18), sairDaFase);
		
		if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/2.7f) , 
			Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG))
		{
			Time.timeScale = 1;
			fades.fadeIn = true;
			
			StartCoroutine(BotaoSairFase());
		}
		
		//Esconder o menu da direita
		GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/3.27f) , 
			Screen.width/12, Screen.height/26), esconderMenu);
		
		if (GUI.Button(new Rect(Screen.width - Screen.width/12, Screen.height/2-(Screen.height/3.27f) , 
			Screen.width/12, Screen.height/26), "", interfaceScript.estiloMSG))
		{
			// Collapsing hides the menu and leaves the pause state as it is.
			menuOn = false;
		}
		}
		#endregion

		#region INTERFACE DO MENU ESCONDIDO
		else
		{
			//Fundo
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , 
			Screen.width/12, Screen.height/26), fundoLevas);
			
			//Icone para mostrar o menu
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , 
			Screen.width/12, Screen.height/26), mostrarMenu);
			
			//Bordas		
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0 , 
			1, Screen.height/26), bordasBrncVert);
		
			GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/26 , 
			Screen.width/12, 1), bordasBrncHor);
		
			//Botao para mostrar o menu
			if (GUI.Button(new Rect(Screen.width - Screen.width/12, 0 , Screen.width/12, Screen.height/26), "", interfaceScript.estiloMSG) || EscapePressionado())
			{
				// Escape also opens the menu; once it is open, the next Escape press goes to the
				// pause toggle.
				menuOn = true;
			}
		}
		#endregion
		}
		
		#region MENSAGENS DE INICIO
		//MENSAGENS DE INICIO
		if (msgs == 1)
		{
			// Cards for codes 1 to 7 share one rectangle: full width, half the screen height, with
			// its top at h/2 - h/3, which is h/6.
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg1);
		}
		if (msgs == 2)
		{
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg2);
		}
		if (msgs == 3)
		{
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg3);
		}
		if (msgs == 4)
		{
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg4);
		}
		if (msgs == 5)
		{
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg5);
		}
		#endregion
		
		#region MENSAGEM DE VITORIA
		//MENSAGEM DE PARABENS
		if (msgs == 6)
		{
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), missaoCompleta);
		}
		#endregion
		
		#region MENSAGEM DE DERROTA
		//MENSAGEM DE DERROTA
		if (msgs == 7)
		{
			// Code 7 draws msg6, the defeat card.
			GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg6);
		}
		#endregion
		
		}
		#endregion
		
		#region INTERFACE DOS PONTOS NA VITORIA
		//INTERFACE DOS PONTOS QUANDO GANHAR
		if (mostrarPontos)
		{
			//Bordas do tabuleiro
			
			//Tabuleiro
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas);
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			// The panel is centered, half the width and a third of the height. Its three bordered
			// button boxes share one row at y h/2 + h/9, each a tenth of the width, starting at
			// w/2 - w/5, w/2 - w/20 and w/2 + w/10.
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3+Screen.height/3, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+Screen.width/2, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
			
			//Terceiro retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5 , Screen.height/2+Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5 , Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5 , Screen.height/2+Screen.height/9+Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1 , Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			
			//Primeiro retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10 , Screen.height/2+Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10 , Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10 , Screen.height/2+Screen.height/9+Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1 , Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			
			//Segundo retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20 , Screen.height/2+Screen.height/9, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20 , Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20 , Screen.height/2+Screen.height/9+Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20+Screen.width/10-1 , Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			
			//Fim da borda do tabuleiro
			
			//Moldura
			if (pontuacao >= 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
			
			// The frame picture uses the same 2000 and 3500 limits as the tally.
			if (pontuacao >= 2000 && pontuacao  < 3500)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
			
			if (pontuacao < 2000)
				GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);
			
			//Pontuacao
			GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
			
			//Tokens de Pesquisa
			if (PlayerPrefs.HasKey("Fase12Comp"))
				GUI.Label(new Rect(Screen.width/3, Screen.height/2+Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width/3, Screen.height/2+Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			//Jogar novamente
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.5f , Screen.height/2+Screen.height/9, Screen.width/15, Screen.height/25), jogarNovamente);
			
			// The reward label above matches the coroutines: 1 point once Fase12Comp is stored,
			// and 3 on the first completion. Replaying from here still pays out, because
			// mostrarPontos is true.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5 , Screen.height/2+Screen.height/9, Screen.width/10, Screen.height/25), "", 
				interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//Sair da fase
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/8.7f , Screen.height/2+Screen.height/9, Screen.width/15, Screen.height/25), sairDaFase);
			
			// On the victory panel, Escape acts as leaving the level.
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/10 , Screen.height/2+Screen.height/9, Screen.width/10, Screen.height/25), "", 
				interfaceScript.estiloMSG) || EscapePressionado())
			{
				fades.fadeIn = true;
				
				StartCoroutine(BotaoSairFase());
			}
			
			//Proxima fase
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/28 , Screen.height/2+Screen.height/9, Screen.width/15, Screen.height/25), proximaFase);
			
			// The next-level coroutine pays the reward without checking mostrarPontos; this panel
			// is its only caller here.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/20 , Screen.height/2+Screen.height/9, Screen.width/10, Screen.height/25), "", 
				interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				
				StartCoroutine(BotaoProximaFase());
			}
		}
		#endregion

		#region DERROTA
		//INTERFACE DO TEMPO APOS DERROTA
		if (mostrarDerrota)
		{
			//Bordas do tabuleiro
			
			//Tabuleiro
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, Screen.height/5.5f), fundoLevas);
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, 1), bordasBrncHor);
			// The defeat panel's two buttons sit at y h/4 + h/3.1. After a loss without a win,
			// mostrarPontos is false, so the coroutines only load the scene.
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+Screen.width/2, Screen.height/4 + Screen.height/5, 1, 				Screen.height/5.5f), bordasBrncVert);
			
			//Terceiro retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 , Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 , Screen.height/4 + Screen.height/3.1f, 1, 			Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 , Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			
			//Primeiro retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 , Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 , Screen.height/4 + Screen.height/3.1f, 1, 			Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f+Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1 , Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			
			//Fim da borda do tabuleiro
			
			//Texto
			GUI.Label(new Rect(Screen.width/2 - Screen.width/7.5f, Screen.height/2, Screen.width/3, Screen.height/25), 
				"Voce perdeu!", interfaceScript.estiloMSG);
			
			//Jogar novamente
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.5f , Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), jogarNovamente);
			
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5 , Screen.height/4 + Screen.height/3.1f, 
				Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				
				StartCoroutine(BotaoJogarNovamente());
			}
			
			//Sair da fase
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/8.7f , Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
			
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/10 , Screen.height/4 + Screen.height/3.1f, 
				Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				
				StartCoroutine(BotaoSairFase());
			}
		}
		#endregion
		
		#region ANUNCIO
		if (mensagemAnuncio)
		{
			//Tabuleiro
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, Screen.height/4.5f), fundoLevas);
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, 1), bordasBrncHor);
			// The ad panel reuses the defeat panel's two-button row at y h/4 + h/3.1; its box is
			// taller, at h/4.5.
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f + Screen.height/4.5f, Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+Screen.width/2, Screen.height/4 + Screen.height/6.2f, 1, 				Screen.height/4.5f), bordasBrncVert);
			
			//Terceiro retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 , Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 , Screen.height/4 + Screen.height/3.1f, 1, 			Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 , Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			
			//Primeiro retangulo
			
			//Linhas brancas
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 , Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 , Screen.height/4 + Screen.height/3.1f, 1, 			Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4+Screen.height/3.1f+Screen.height/25, Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1 , Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			
			//Fim da borda do tabuleiro
			
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				// The text and recompensa follow the money half of OferecerAnuncio's trigger:
				// money under 40 with 2 seconds since a ship picks the money reward, and any other
				// trigger, such as planet vida at 50 or less, picks the restore. Time is frozen
				// while the panel shows, so the choice holds until a button is pressed.
				GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, 
					Screen.height/9.5f), 
					"Voce nao tem mais tropas! Veja um anuncio para conseguir 160 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, 
					Screen.height/9.5f), 
					"Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			
			//Botao assistir anuncio
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.5f , Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
			
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5 , Screen.height/4 + Screen.height/3.1f, 
				Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
			{
				// Accepting restores time and stores MostrarAd as 1; confirmar makes
				// OferecerAnuncio stop pausing and wait for the value 2 instead.
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			
			//Botao rejeitar anuncio
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/8.7f , Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
			
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/10 , Screen.height/4 + Screen.height/3.1f, 
				Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				// Declining marks the ad as seen, so the offer does not return this run.
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Frame number of the last Escape press already handed out; -1 means none yet.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Returns true for at most one call per frame. Input.GetKeyDown stays true for the whole frame
	/// while OnGUI runs once per event, so without this the pause toggle could flip on and back off
	/// in one frame. The check is shared, so only the first button that asks in a frame gets the
	/// press.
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
	/// Loads "Mundo 1" after the fade. After a win it adds to the "Tripu" total: 1 if Fase12Comp
	/// exists, otherwise 3, and it then stores Fase12Comp so the larger reward is paid only once.
	/// For example, Tripu 5 on a first clear becomes 8. Without a win it only loads the scene.
	/// </summary>
	public virtual IEnumerator BotaoSairFase ()
	{	
		if (mostrarPontos)
		{
			if (PlayerPrefs.HasKey("Fase12Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
			
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				
				pontosTripu+=1;
				
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				// Save writes PlayerPrefs to storage before the scene changes.
				PlayerPrefs.Save();
				
				Application.LoadLevel("Mundo 1");
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				
				pontosTripu += 3;
				
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				PlayerPrefs.SetString("Fase12Comp", "Completa");
				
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
	/// Follows the same payout rules as BotaoSairFase, then reloads "Fase 12".
	/// </summary>
	public virtual IEnumerator BotaoJogarNovamente ()
	{
		if (mostrarPontos)
		{
			if (PlayerPrefs.HasKey("Fase12Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
			
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				
				pontosTripu+=1;
				
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 12");
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				
				pontosTripu += 3;
				
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				PlayerPrefs.SetString("Fase12Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 12");
			}
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			
			Application.LoadLevel("Fase 12");
		}
	}
	
	/// <summary>
	/// Always pays the reward, 1 or 3 by the same Fase12Comp rule, then loads "Fase 13".
	/// </summary>
	public virtual IEnumerator BotaoProximaFase ()
	{
		if (PlayerPrefs.HasKey("Fase12Comp"))
		{
			yield return new WaitForSeconds(fades.tempoFade);
		
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			
			pontosTripu+=1;
			
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			
			PlayerPrefs.Save();
			
			Application.LoadLevel("Fase 13");
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			
			pontosTripu += 3;
			
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			
			PlayerPrefs.SetString("Fase12Comp", "Completa");
			
			PlayerPrefs.Save();
			
			Application.LoadLevel("Fase 13");
		}
	}
	
	/// <summary>
	/// Runs on every ready frame until the run is won or lost or the offer is used. The offer fires
	/// when money is under 40 and no ship has been seen for 2 seconds, or when planet vida is 50 or
	/// less; &amp;&amp; binds tighter than ||, so the vida test stands alone.
	/// </summary>
	public virtual void OferecerAnuncio ()
	{
		if (!perdeu && !viuAnuncio && !ganhou)
		{
			tempoVerificar += 1 * Time.deltaTime;
			
			tempoTolerancia += 1 * Time.deltaTime;
			
			// The poll runs every 0.5 seconds, so tempoTolerancia can run up to half a second past
			// the last sighting before it is reset.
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
			
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50)
			{
				// Until the prompt is accepted, each frame forces time back to 0 and keeps the
				// prompt up.
				if (!confirmar)
				{
					Time.timeScale = 0;	
				
					mensagemAnuncio = true;
				}
				else
				{
					// The payout waits until MostrarAd reads 2, a value this class never writes;
					// it then resets it to 0 and sets viuAnuncio, so the reward is paid once.
					if (PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
				
						if (recompensa == 1)
						{
							interfaceScript.dinheiroAtual += 160;	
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
	
	/// <summary>
	/// Scans every "Aeronave" object each frame while comecou is set, until a Nave12 copy is found.
	/// Any other ship in a scan sets conquistaLiberada true. Finding Nave12 sets it false, latches
	/// usouOutraNave and ends both this loop and later scans, so the flag stays false. With no
	/// ships in the scene, the flag keeps its last value.
	/// </summary>
	public virtual void VerificarNave12 ()
	{	
		if (!usouOutraNave)
		{
			navesEmCena = GameObject.FindGameObjectsWithTag("Aeronave");
		
			for (int i = 0; i < navesEmCena.Length; i++)
			{
				// Instantiate names copies after the prefab plus "(Clone)", so this matches
				// spawned Nave12 copies by name, not by component type.
				if (navesEmCena[i].name == "Nave12(Clone)")
				{
					print ("Conquista falhou!");
					
					usouOutraNave = true;
					
					conquistaLiberada = false;
					
					break;
				}
				else
				{
					conquistaLiberada = true;
				}
			}
		}
	}
}
