/*
 * Runs one stage of a two-planet defense: after a timed intro it spawns fourteen fixed enemy
 * waves, releasing each one three seconds after no object tagged Inimigo can be found, and
 * declares victory once the last wave is cleared, or defeat when either planet's vida drops to
 * zero. Update drives the stage clock, the ad offer and the special-shot check, and OnGUI draws
 * from the flags they leave behind (comecou, msgs, mostrarPontos, mostrarDerrota,
 * mensagemAnuncio). Best score, rating, completion, reward points and an achievement persist
 * through PlayerPrefs. Every scene change goes through a coroutine that waits fades.tempoFade so
 * the fade started by the button can play first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase22 : MonoBehaviour
{
	/// <summary>
	/// Shared interface state: interfacePronta gates the stage clock, interfaceBasica is switched
	/// with the wave phase, and dinheiroAtual is read for the HUD, the score and the ad offer, and
	/// raised by the ad reward.
	/// </summary>
	public InterfaceScript interfaceScript;	
	public ValoresJogador valoresJogador;
	/// <summary>
	/// The two planets whose vida ends the stage at zero or below, adds 5 points per unit to the
	/// final score and triggers the ad offer at 50 or below.
	/// </summary>
	public Planeta1 planeta1Script;
	public Planeta1 planeta2Script;
	/// <summary>
	/// These only feed the final score, 5 points per unit of vida.
	/// </summary>
	public Protecao protecao1Script;
	public Protecao protecao2Script;
	/// <summary>
	/// Its fadeIn is set before every scene change, and its tempoFade is how long the exit
	/// coroutines wait before loading.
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
	public Texture iconPlaneta2;
	public Texture iconLevas;
	public Texture iconFundos;
	public GUIStyle estiloPontos;
	/// <summary>
	/// Seconds since the interface became ready; drives the intro messages, and after victory is
	/// reset to 0 and reused to delay the score panel by 3 seconds.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds spent with no enemy reference held; reset when a wave spawns or the tracked enemy
	/// dies, and each later wave and the victory need it to reach 3.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since defeat; selects the defeat message between 3 and 6 and the defeat panel after
	/// 6.
	/// </summary>
	public float tempoPerdeu;
	/// <summary>
	/// Number of waves spawned so far, 0 to 14, shown in the HUD as levas/14.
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
	/// Which full-width message OnGUI draws: 1 to 5 the intro images, 6 mission complete, 7 the
	/// msg6 texture on defeat, 0 none.
	/// </summary>
	public int msgs;
	/// <summary>
	/// True while waves run; turns false on victory or defeat, which hides the HUD and stops wave
	/// spawning and the special-shot scan.
	/// </summary>
	public bool comecou;
	public bool pause;
	public bool menuOn;
	public GameObject inimigo1;
	public GameObject inimigo2;
	/// <summary>
	/// Each flag marks its wave as spawned; together with levas they make every wave fire once and
	/// in order.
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
	public bool ganhou;
	public bool perdeu;
	/// <summary>
	/// existeInimigo and inimigoPresente follow only one enemy at a time; the wave counts as
	/// cleared when a fresh search by tag finds nothing.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;
	/// <summary>
	/// Set once the final score is computed; shows the score panel and makes the exit coroutines
	/// grant reward points.
	/// </summary>
	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// Filled in once after victory by adding to its current value; see the score block in Tempo.
	/// </summary>
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	/// <summary>
	/// tempoVerificar paces the aircraft search to twice per second; tempoTolerancia counts seconds
	/// since an Aeronave-tagged object was last found.
	/// </summary>
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// mensagemAnuncio shows the ad dialog, viuAnuncio ends all further offers for this scene load,
	/// and confirmar records that the player accepted.
	/// </summary>
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	/// <summary>
	/// 1 grants 200 money, any other value restores both planets to 100 vida; set by whichever
	/// dialog text OnGUI shows.
	/// </summary>
	public int recompensa;
	public GameObject[] navesEmCena;
	/// <summary>
	/// Latches true at the first forbidden special shot and stops the scan; conquistaLiberada must
	/// be true at victory for the achievement to unlock.
	/// </summary>
	public bool usouOutraNave;
	public bool conquistaLiberada;
	/// <summary>
	/// Blocks repeated exits from the score panel once one of its buttons has started a scene
	/// change.
	/// </summary>
	private bool saindo;
	/// <summary>
	/// Frame in which Escape was last consumed; -1 never equals Time.frameCount, so the first press
	/// is always accepted.
	/// </summary>
	private int quadroEscape = -1;
	
	void Start ()
	{
		// The stage starts with no waves spawned and raises the interface script's
		// selecaoEstrategia flag.
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	void Update ()
	{		
		// Nothing in the stage clock or the ad offer advances until the interface reports it is
		// ready.
		if(interfaceScript.interfacePronta)
		{
			Tempo();
			OferecerAnuncio();
		}
		
		if(comecou)
		{
			// The special-shot scan runs only while waves are active, so shots fired after victory
			// or defeat do not count.
			VerificarPoderes();
		}
		
		// The HasKey test makes the unlock happen once: after the first frame that writes
		// Conquista14, this condition fails for good.
		if(ganhou == true && PlayerPrefs.HasKey("Conquista14") == false && conquistaLiberada == true)
		{
			print("Conquista liberada!");
			PlayerPrefs.SetInt("Conquistas", 14);
			PlayerPrefs.SetString("Conquista14", "Liberada");
		}
	}
	
	/// <summary>
	/// Advances the whole stage on frame time, in a fixed order within each frame: intro messages,
	/// enemy tracking, wave spawning, victory, scoring and finally the defeat check.
	/// </summary>
	void Tempo ()
	{
		bool verdadeiro = true;
		// Time.deltaTime is scaled, so while the pause menu or the ad dialog holds timeScale at 0
		// every timer here stands still.
		tempo += 1 * Time.deltaTime;
		
		// After victory tempo is reset to 0, and this guard keeps the intro from replaying on the
		// second pass through these seconds.
		if(ganhou == false)
		{
			// msgs is only raised here, never cleared between windows, so msg1 stays up from 2 s
			// until msg2 replaces it at 5 s; at 9 s the waves start and the message is cleared.
			if(tempo >= 2 && tempo < 3) msgs = 1;
			if(tempo >= 5 && tempo < 6) msgs = 2;
			if(tempo >= 6 && tempo < 7) msgs = 3;
			if(tempo >= 7 && tempo < 8) msgs = 4;
			if(tempo >= 8 && tempo < 9) msgs = 5;
			if(tempo >= 9 && tempo < 10)
			{
				comecou = true;
				msgs = 0;
			}
		}
		
		if(comecou)
		{
			tempoLevas += 1 * Time.deltaTime;
			// Re-asserted every frame while waves run, so the basic interface stays on until
			// victory or defeat switches it off.
			interfaceScript.interfaceBasica = true;
			
			// Two-step tracking: while no enemy is flagged, search by tag; an enemy found is
			// flagged on the next frame, and once that one object is destroyed the search starts
			// again from here.
			if(existeInimigo == false)
			{
				// A destroyed Unity object tests as false here, so this branch also covers the
				// tracked enemy having just died.
				if(!inimigoPresente)
				{
					tempoSpawn += 1 * Time.deltaTime;
					// If other enemies of the wave are still alive, this finds one at once and
					// tracking carries on with it; the wave is over only when nothing is found.
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					
					// Victory needs the fourteenth wave spawned and 3 seconds with no
					// Inimigo-tagged object found; tempo is zeroed so the score block below waits
					// a further 3 seconds.
					if((leva14 == verdadeiro) && (ganhou == false) && tempoSpawn >= 3)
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
					// The flag is set one frame after the object is found, so existeInimigo lags
					// the search by a frame.
					existeInimigo = true;
				}
			}
			
			else
			{
				if(!inimigoPresente)
				{
					// Restarting tempoSpawn when the tracked enemy dies makes the next wave wait a
					// full 3 seconds from the last death seen.
					tempoSpawn = 0;
					existeInimigo = false;
				}
			}
			
			//LEVAS
			
			if((existeInimigo == false) && (levas == 0) && (leva1 == false))
			{
				// The first wave has no tempoSpawn wait, so it appears on the first frame after
				// the intro ends: four enemies just above and just below the centre at y = 5.3 and
				// -5.3.
				Instantiate(inimigo1, new Vector2(0.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				
				leva1 = true;
				levas = 1;
			}
			
			// Each later wave needs the previous flag set, levas equal to the previous wave
			// number, no tracked enemy and 3 quiet seconds; resetting tempoSpawn inside the block
			// means no two waves can spawn in the same frame.
			if((existeInimigo == false) && (levas == 1) && (leva1 == true) && (leva2 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(0.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-0.5f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.5f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-0.5f, -5.3f), Quaternion.identity);
				
				leva2 = true;
				levas = 2;
			}
			
			if((existeInimigo == false) && (levas == 2) && (leva2 == true) && (leva3 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				// From here the waves grow: 6 enemies in waves 3 and 4, 8 in waves 5 and 6, 10 in
				// waves 7 to 9, 12 in waves 10 and 11 and 14 in waves 12 to 14, spread along x in
				// steps of 1.
				Instantiate(inimigo1, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				
				leva3 = true;
				levas = 3;			
			}
			
			if((existeInimigo == false) && (levas == 3) && (leva3 == true) && (leva4 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				
				leva4 = true;
				levas = 4;
			}
			
			if((existeInimigo == false) && (levas == 4) && (leva4 == true) && (leva5 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				
				leva5 = true;
				levas = 5;
			}
			
			if((existeInimigo == false) && (levas == 5) && (leva5 == true) && (leva6 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				
				leva6 = true;
				levas = 6;
			}
			
			if((existeInimigo == false) && (levas == 6) && (leva6 == true) && (leva7 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				
				leva7 = true;
				levas = 7;
			}
			
			if((existeInimigo == false) && (levas == 7) && (leva7 == true) && (leva8 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				
				leva8 = true;
				levas = 8;
			}
			
			if((existeInimigo == false) && (levas == 8) && (leva8 == true) && (leva9 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				
				leva9 = true;
				levas = 9;
			}
			
			if((existeInimigo == false) && (levas == 9) && (leva9 == true) && (leva10 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.0f, -5.3f), Quaternion.identity);
				
				leva10 = true;
				levas = 10;
			}
			
			if((existeInimigo == false) && (levas == 10) && (leva10 == true) && (leva11 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.0f, -5.3f), Quaternion.identity);
				
				leva11 = true;
				levas = 11;
			}
			
			if((existeInimigo == false) && (levas == 11) && (leva11 == true) && (leva12 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo1, new Vector2(3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.0f, -5.3f), Quaternion.identity);
				
				leva12 = true;
				levas = 12;
			}
			
			if((existeInimigo == false) && (levas == 12) && (leva12 == true) && (leva13 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.0f, -5.3f), Quaternion.identity);
				
				leva13 = true;
				levas = 13;
			}
			
			if((existeInimigo == false) && (levas == 13) && (leva13 == true) && (leva14 == false) && (tempoSpawn >= 3))
			{
				tempoSpawn = 0;
				
				Instantiate(inimigo2, new Vector2(3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2.0f, -5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.0f, -5.3f), Quaternion.identity);
				
				// Setting leva14 is what lets the victory check above fire once this wave is
				// cleared.
				leva14 = true;
				levas = 14;
			}
		}
		
		// Runs once: every branch below sets mostrarPontos, so the additions to pontuacao are not
		// repeated on later frames.
		if((ganhou == true) && (mostrarPontos == false) && (tempo >= 3))
		{
			// GetInt returns 0 when the key is missing, so a first win compares against 0.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase22");
			msgs = 0;
			// Example: planets at 80 and 100, protections at 60 and 40, 150 money gives 400 + 500
			// + 300 + 200 + 1500 = 2900, a medium rating.
			pontuacao += planeta1Script.vida * 5;
			pontuacao += planeta2Script.vida * 5;
			pontuacao += protecao1Script.vida * 5;
			pontuacao += protecao2Script.vida * 5;
			pontuacao += interfaceScript.dinheiroAtual * 10;
			
			// The best score is kept: written on the first win, afterwards only when this run
			// beats it.
			if(!PlayerPrefs.HasKey("PontosFase22"))
				PlayerPrefs.SetInt("PontosFase22", pontuacao);
		
			else
			{
				if(pontuacao > pontuacaoAnterior)
					PlayerPrefs.SetInt("PontosFase22", pontuacao);
			}
			
			//PONTOS ALTOS
			
			if(pontuacao >= 3500)
			{
				// From 3500 up the rating is Alta; an existing rating string is only replaced when
				// this run also beat the stored best score.
				if(!PlayerPrefs.HasKey("PontuacaoFase22"))
				{
					PlayerPrefs.SetString("PontuacaoFase22", "Alta");
					mostrarPontos = true;
				}
				
				else
				{
					if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase22", "Alta");
						mostrarPontos = true;
					}
					
					else
					{
						mostrarPontos = true;
					}
				}
			}
						
			//PONTOS MÉDIOS
			
			if(pontuacao >= 2000 && pontuacao < 3500)
			{
				// 2000 to 3499 rates Media, stored under the same rule as Alta.
				if(!PlayerPrefs.HasKey("PontuacaoFase22"))
				{
					PlayerPrefs.SetString("PontuacaoFase22", "Media");
					mostrarPontos = true;
				}
				
				else
				{
					if(pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase22", "Media");
						mostrarPontos = true;
					}
					
					else
					{
						mostrarPontos = true;
					}
				}
			}
			
			//PONTOS BAIXOS
			
			if(pontuacao < 2000)
			{
				// Below 2000 rates Baixa, which is written only when no rating exists yet and
				// never replaces a stored one.
				if(!PlayerPrefs.HasKey("PontuacaoFase22"))
				{
					PlayerPrefs.SetString("PontuacaoFase22", "Baixa");
					mostrarPontos = true;
				}
				
				else
				{
					mostrarPontos = true;
				}
			}
		}
		
		// Checked every frame the clock runs, including after the waves have stopped.
		if(planeta1Script.vida <= 0 || planeta2Script.vida <= 0)
		{
			perdeu = true;
		}
		
		if(perdeu == true)
		{
			// Repeated every frame while lost, which keeps waves and the HUD off for the rest of
			// the scene.
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
	
			// Between 3 and 6 seconds after defeat the defeat message shows; past 6 it clears and
			// the defeat panel opens. On a frame where tempoPerdeu is exactly 6, neither branch
			// changes anything.
			if(tempoPerdeu >= 3 && tempoPerdeu < 6)
				msgs = 7;
			
			else
			{
				if(tempoPerdeu > 6)
				{
					msgs = 0;
					mostrarDerrota = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Draws from the state Tempo and OferecerAnuncio leave behind. Unity calls it several times
	/// per frame, once per GUI event, so anything here that reacts to a key held for the whole
	/// frame must guard against acting more than once.
	/// </summary>
	void OnGUI ()
	{
		if(interfaceScript.interfacePronta == true)
		{
			if(comecou)
			{
				//PONTOS EM CENA
				
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				// Four HUD slots: planet 1 life, money and wave count along the top, and planet 2
				// life below the first; each label below is offset by Screen.width / 13.9 to clear
				// its icon, which is Screen.width / 15 wide.
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 6, Screen.height / 21), iconFundos);
				
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 15, Screen.height / 21), iconPlaneta2, ScaleMode.ScaleToFit);
				
				GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty+planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				// Concatenating with an empty string turns the numbers into label text; the wave
				// slot shows e.g. 5/14.
				GUI.Label(new Rect(Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), string.Empty+levas+"/14", interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 6, Screen.height / 21), string.Empty+planeta2Script.vida, interfaceScript.estiloMSG2);
				
				//MENU
				
				if(menuOn == true)
				{
					// Expanded menu: four stacked buttons on the right edge (restart, pause or
					// resume, leave stage, hide), each a background texture with one-pixel white
					// borders and an invisible button on top taking the click.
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
											
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))
					{
						// timeScale is restored first because WaitForSeconds in the coroutine
						// counts scaled time and would never finish while the game is paused.
						Time.timeScale = 1;
						fades.fadeIn = true;
						// During play mostrarPontos is false, so this reload grants no reward
						// points.
						StartCoroutine(BotaoJogarNovamente());
					}
										
					if(pause == false)
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
						
						// The Escape key triggers this button; each press acts only on the first
						// menu button that reads it in a frame.
						if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapeNoQuadro())
						{
							// Pausing freezes every deltaTime timer in Tempo and OferecerAnuncio;
							// OnGUI keeps running, so the menu stays usable.
							Time.timeScale = 0;
							pause = true;
						}
					}
					
					else
					{
						GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
						
						// Whichever of the pause or resume buttons is drawn consumes Escape, so
						// the leave and hide checks below see the key only when this button's own
						// click short-circuited the call in that frame.
						if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapeNoQuadro())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) || EscapeNoQuadro())
					{
						// As with restart, timeScale goes back to 1 so the fade wait in the
						// coroutine can elapse.
						Time.timeScale = 1;
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
										
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG) || EscapeNoQuadro())
					{
						// Hiding only collapses the menu; a paused game stays paused.
						menuOn = false;
					}
				}
				
				else
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
					
					if(GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG) || EscapeNoQuadro())
					{
						// Without the per-frame guard, one Escape press opening the menu here
						// would also pause the game in the next OnGUI call of the same frame,
						// since that call takes the expanded branch.
						menuOn = true;
					}
				}
			}
			
			//MENSAGENS
			
			if(msgs == 1) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg1);
			if(msgs == 2) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg2);
			if(msgs == 3) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg3);
			if(msgs == 4) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg4);
			if(msgs == 5) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg5);
			if(msgs == 6) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), missaoCompleta);
			// msgs 7 draws the msg6 texture as the defeat message, while msgs 6 above draws
			// missaoCompleta.
			if(msgs == 7) GUI.DrawTexture(new Rect(0, Screen.height/2 - Screen.height/3, Screen.width, Screen.height/2), msg6);
		}
		
		// Score panel, shown from 3 seconds after victory until the scene changes; it is drawn
		// whether or not interfacePronta is set.
		if(mostrarPontos == true)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			
			//BOTÕES
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10  + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
			
			// The rating image uses the same thresholds as the stored rating in Tempo.
			if(pontuacao >= 3500) GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			if(pontuacao >= 2000 && pontuacao < 3500) GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			if(pontuacao < 2000) GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
			
			// The reward text mirrors the coroutines: +1 TP when Fase22Comp already exists, +3 the
			// first time.
			if(PlayerPrefs.HasKey("Fase22Comp") == true) GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
			
			// saindo is tested after the button call so the button is still drawn; once set,
			// further clicks and key presses start no second coroutine.
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) && !saindo)
			{
				saindo = true;
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
			
			// Escape here reads Input directly rather than EscapeNoQuadro; saindo is what stops
			// the repeated OnGUI calls of one frame from starting the exit twice.
			if((GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) && !saindo)
			{
				saindo = true;
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);

			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) && !saindo)
			{
				saindo = true;
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		
		// Defeat panel, shown from 6 seconds after defeat; both buttons go through the same
		// coroutines as the menu, granting points only if mostrarPontos is set.
		if(mostrarDerrota == true)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, (Screen.height / 5.5f)), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, (Screen.height / 5.5f)), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5 + (Screen.height / 5.5f), Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, (Screen.height / 5.5f)), bordasBrncVert);
			
			//BOTÕES
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10  + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.Label(new Rect(Screen.width / 2 - (Screen.width / 7.5f), Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
			
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			
			// Escape acts as the leave button on this panel.
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		//OFERECER ANÚNCIO
		
		if(mensagemAnuncio == true)
		{
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
			
			//BOTÕES
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10  + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
			
			// Same money test as the first clause in OferecerAnuncio; it picks both the text and
			// the reward kind, so when money is low and a planet is dying at once, the money
			// reward wins.
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			
			else
			{
				GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
			
			if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				// Accepting resumes the game and writes 1 to MostrarAd; OferecerAnuncio then waits
				// until that key reads 2 before granting the reward.
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
			
			if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape))
			{
				// Declining, by button or Escape, sets viuAnuncio, which stops OferecerAnuncio
				// from offering again in this scene load.
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	/// <summary>
	/// Waits for the fade, then loads Mundo 1. After a win it first adds reward points to Tripu: 3
	/// and the Fase22Comp mark on the first completion, 1 on later ones, saving before the load;
	/// e.g. a stored 10 becomes 13 the first time.
	/// </summary>
	IEnumerator BotaoSairFase ()
	{
		if(mostrarPontos == true)
		{
			if(PlayerPrefs.HasKey("Fase22Comp") == true)
			{
				yield return new WaitForSeconds(fades.tempoFade);
				// Read-modify-write of the stored total, so points from earlier sessions are kept;
				// a missing key reads as 0.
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
				// Marking completion here is what switches later rewards and the panel text to +1.
				PlayerPrefs.SetString("Fase22Comp", "Completa");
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
	/// Same reward rule as BotaoSairFase, but reloads this stage, Fase 22.
	/// </summary>
	IEnumerator BotaoJogarNovamente ()
	{
		if(mostrarPontos == true)
		{
			if(PlayerPrefs.HasKey("Fase22Comp") == true)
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
				PlayerPrefs.SetString("Fase22Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 22");
			}
		}
		
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 22");
		}
	}
	
	/// <summary>
	/// Called only from the score panel, so it grants the reward without checking mostrarPontos,
	/// then loads Fase 23.
	/// </summary>
	IEnumerator BotaoProximaFase ()
	{
		if(PlayerPrefs.HasKey("Fase22Comp") == true)
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 1;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 23");
		}
			
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase22Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 23");
		}
	}
	
	/// <summary>
	/// Decides each frame the clock runs whether to pause and offer an ad, and grants the reward
	/// once the result arrives; it stops for good after defeat, victory or one completed or
	/// declined offer.
	/// </summary>
	void OferecerAnuncio ()
	{
		if(perdeu == false && viuAnuncio == false && ganhou == false)
		{
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			
			// Searches twice per second; any aircraft found resets tempoTolerancia, so it measures
			// how long the scene has been without one, to within half a second.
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
			
			// Example: 30 money and no aircraft seen for 2.1 s triggers an offer, as does either
			// planet at 50 vida or below whatever the money.
			if((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || (planeta1Script.vida <= 50 || planeta2Script.vida <= 50))
			{
				if(confirmar == false)
				{
					// While unconfirmed this repeats every frame the condition holds, keeping
					// timeScale at 0 until a dialog button sets it back to 1.
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				
				else
				{
					// After acceptance only a stored MostrarAd of 2 grants the reward; resetting
					// it to 0 and setting viuAnuncio makes the grant happen once.
					if(PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
						
						if(recompensa == 1)
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200;
						
						else
						{
							// Both planets are set to 100, whichever one was low.
							planeta1Script.vida = 100;
							planeta2Script.vida = 100;
						}
						
						viuAnuncio = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true for an Escape press at most once per frame: the first call that sees the key
	/// stores the frame number, and later calls in the same frame, from other buttons or other GUI
	/// events, get false.
	/// </summary>
	private bool EscapeNoQuadro ()
	{
		if(Input.GetKeyDown (KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Scans special shots every frame while waves run, until one named as a Poder1, Poder2 or
	/// Poder3 clone appears; it then latches usouOutraNave and clears conquistaLiberada for the
	/// rest of the stage.
	/// </summary>
	void VerificarPoderes ()
	{
		if(usouOutraNave == false)
		{
			navesEmCena = GameObject.FindGameObjectsWithTag("TiroEspecial");
			
			// conquistaLiberada turns true only when a TiroEspecial object with another name comes
			// before any match in the array; with no such objects it keeps its previous value.
			// E.g. another name then Poder2(Clone) sets it true, then false and stops.
			for(int i = 0, j = navesEmCena.Length; i < j; i++)
			{
				if(navesEmCena[i].name == "Poder1(Clone)" || navesEmCena[i].name == "Poder2(Clone)" || navesEmCena[i].name == "Poder3(Clone)")
				{
					print("Conquista falhou!");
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
