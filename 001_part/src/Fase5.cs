/*
 * Runs one stage of a wave-defense game: a timed intro of banner messages, four enemy waves
 * spawned in order with a three-second gap once the field is clear, and then a scoring screen or a
 * defeat screen. Update drives Tempo (clock, banners, waves, score, defeat) and OferecerAnuncio (a
 * one-time offer that pauses play when money or planet health runs low) only once the interface
 * reports ready, while VerificarNave5 watches which craft are deployed for an achievement. OnGUI
 * draws whatever the integer msgs and the flags mostrarPontos, mostrarDerrota and mensagemAnuncio
 * select, so those fields are the handoff between per-frame logic and drawing. Best score, rating,
 * reward points, completion and the achievement live in PlayerPrefs, and the button coroutines pay
 * rewards before loading another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]


#pragma warning disable 0219
#pragma warning disable 1591

public class Fase5 : MonoBehaviour 
{
	//Scripts GameObject
	public InterfaceScript interfaceScript;
	/// <summary>
	/// These references come from the Inspector; interfaceScript, planeta1Script, protecaoScript
	/// and fades are read every frame or on button presses, so each of them must be assigned.
	/// </summary>
	public ValoresJogador valoresJogador;
	public Planeta1 planeta1Script;
	public Protecao protecaoScript;
	public Fades fades;
	
	//Imagens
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
	
	//Estilos
	public GUIStyle estiloPontos;
	
	//Variaveis
	public float tempo;
	/// <summary>
	/// tempo times the intro and the post-victory delay, tempoSpawn the time with no tracked enemy,
	/// tempoPerdeu the time since defeat; all advance by Time.deltaTime, so they freeze while
	/// Time.timeScale is 0.
	/// </summary>
	public float tempoLevas;
	public float tempoSpawn;
	public float tempoPerdeu;
	/// <summary>
	/// Waves spawned so far, 0 to 4, shown in the HUD as "levas/4"; each wave block checks it
	/// together with the previous wave's flag, so waves can only come in order.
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
	/// Selects the full-width banner in OnGUI: 1 to 5 are msg1 to msg5, 6 is missaoCompleta, 7 is
	/// msg6 (defeat), 0 draws nothing.
	/// </summary>
	public int msgs;
	/// <summary>
	/// True only between the end of the intro and victory or defeat; it gates the wave logic, the
	/// HUD, the menu and the craft check.
	/// </summary>
	public bool comecou;
	public bool pause;
	public bool menuOn;
	public GameObject inimigo1;
	public GameObject inimigo2;
	public GameObject inimigo3;
	public GameObject boss;
	/// <summary>
	/// leva1 to leva4 mark each wave as spawned; leva4 also arms the victory check in Tempo.
	/// </summary>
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
	/// existeInimigo and inimigoPresente follow a single enemy found by tag; once that object is
	/// destroyed, Unity's null comparison makes inimigoPresente equal null and the search starts
	/// over.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;
	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// Added to rather than assigned on victory, so any value set in the Inspector becomes part of
	/// the score.
	/// </summary>
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	
	public bool mensagemAnuncio;
	public float tempoVerificar;
	/// <summary>
	/// Time since an "Aeronave" was last found, checked in 0.5 s polls counted by tempoVerificar;
	/// low money only counts as running out after 2 s of this.
	/// </summary>
	public float tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// viuAnuncio ends all ad offers for this play, whether the player declined or the reward was
	/// paid; confirmar marks an accepted offer whose reward is still pending.
	/// </summary>
	public bool viuAnuncio;
	public bool confirmar;
	/// <summary>
	/// Chosen in OnGUI when the offer panel is drawn and read in OferecerAnuncio when paying: 1
	/// gives 80 money, 2 restores the planet.
	/// </summary>
	public int recompensa;
	
	public GameObject[] navesEmCena;
	
	/// <summary>
	/// Latches true the first time a non-Nave5 craft is seen and is not cleared in this class, so
	/// conquistaLiberada then stays false for the rest of the play.
	/// </summary>
	public bool usouOutraNave;
	public bool conquistaLiberada;

	//Início
	public virtual void Start ()
	{
		// Puts the interface into strategy selection; the stage logic waits until
		// interfaceScript.interfacePronta turns true.
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	//Update
	public virtual void Update ()
	{
		//Tempo
		if (interfaceScript.interfacePronta)
		{
		// Both run only while the interface reports ready, so no intro, wave or ad timer advances
		// before that.
		Tempo();
		OferecerAnuncio();
		}
		
		// Checked every frame of play rather than on deploy, since any craft tagged "Aeronave" in
		// the scene counts.
		if (comecou == true)
		VerificarNave5();
		
		// The stored Conquista05 key makes this fire only once, even across plays;
		// conquistaLiberada must still be true at victory, which needs a Nave5 clone seen and no
		// other craft.
		if (ganhou == true && !PlayerPrefs.HasKey("Conquista05") && conquistaLiberada == true)
		{
			print("Conquista liberada!");
			PlayerPrefs.SetInt("Conquistas", 5);
			PlayerPrefs.SetString("Conquista05", "Liberada");
		}
	}
	
	//Tempo
	public virtual void Tempo ()
	{
		// x is just true, so tests like leva4 == x read as leva4 == true.
		bool x = true;
		// Advances on every call, also after victory, where it times the three-second delay before
		// scoring.
		tempo = tempo + (1 * Time.deltaTime);
		
		//Mensagens
		if (ganhou == false)
		{
		// These windows are tested only before victory. Between 3 and 5 s nothing matches, so msg1
		// stays up; at tempo 4.2 msgs is still 1. The 9 to 10 window starts play and clears the
		// banner.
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
		
		//Levas de inimigos
		if (comecou == true)
		{
		tempoLevas = tempoLevas + (1 * Time.deltaTime);
		// Switched on each frame of play; victory and defeat switch it off.
		interfaceScript.interfaceBasica = true;
		
		//Existência de inimigos
		if (existeInimigo == false)
		{
			//Se não houver
			if (inimigoPresente == null)
			{
			// Clear-field time builds up here; a search hit is only acted on next frame, when the
			// else branch below sets existeInimigo.
			tempoSpawn = tempoSpawn + (1 * Time.deltaTime);
			inimigoPresente = GameObject.FindWithTag("Inimigo");
			
				// Victory needs the boss wave spawned and 3 s with no "Inimigo" found: boss
				// destroyed at t with nothing else left gives a win near t + 3. Zeroing tempo
				// restarts the clock for the score delay, and msgs 6 shows mission complete.
				if(leva4 == x && ganhou == false)
				{
					if (tempoSpawn >= 3)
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
			existeInimigo = true;
			
		}
		else
		{
			// The tracked enemy is gone: the gap timer restarts, so the 3 s delay counts from the
			// last tracked kill, and the next frame searches for any enemy still left.
			if (inimigoPresente == null)
			{
			tempoSpawn = 0;
			existeInimigo = false;
			}
		}
		
		//Level 1 3 naves
		if(existeInimigo == false && levas == 0)
		{
			// Wave 1 has no delay: it spawns on the first frame of play as three inimigo1 at x =
			// 1, 0 and -1 on the row y = 5.3.
			if (leva1 == false)
			{
				Instantiate(inimigo1, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1f, 5.3f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
		}

		//Level 2 3 naves
		if(existeInimigo == false && levas == 1 && leva1 == x && leva2 == false)
		{
			// Waves 2 to 4 each wait until the field has been clear for 3 s; tempoSpawn is zeroed
			// on spawning so the next gap starts fresh.
			if (tempoSpawn >= 3)
			{
			tempoSpawn = 0;
			Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
			Instantiate(inimigo2, new Vector2(0f, 5.3f), Quaternion.identity);
			Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
			leva2 = true;
			levas = 2;
			}
		}

		//Level 3 3 naves
		if(existeInimigo == false && levas == 2 && leva2 == x && leva3 == false)
		{
			if (tempoSpawn >= 3)
			{
			tempoSpawn = 0;
			Instantiate(inimigo3, new Vector2(1f, 5.3f), Quaternion.identity);
			Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
			Instantiate(inimigo3, new Vector2(-1f, 5.3f), Quaternion.identity);
			leva3 = true;
			levas = 3;
			}
		}

		//Level 4 1 nave
		if(existeInimigo == false && levas == 3 && leva3 == x && leva4 == false)
		{
			if (tempoSpawn >= 3)
			{
			tempoSpawn = 0;
			// The boss wave is a single object at x = 0; levas reaches 4, shown as 4/4.
			Instantiate(boss, new Vector2(0, 5.3f), Quaternion.identity);
			leva4 = true;
			levas = 4;
			}
		}
		}
		
		//Pontos
		if (ganhou == true)
		{
		// Every branch below sets mostrarPontos, so scoring runs once per victory.
		if (mostrarPontos == false)
		{
			// tempo was zeroed on victory, so this waits 3 s while the mission-complete banner is
			// shown.
			if (tempo >= 3)
			{
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase5");
			msgs = 0;
			// Ten points per unit of planet health, protection health and remaining money: 100, 50
			// and 200 give 1000 + 500 + 2000 = 3500, rated Alta.
			pontuacao = pontuacao + (planeta1Script.vida * 10);
			pontuacao = pontuacao + (protecaoScript.vida * 10);
			pontuacao = pontuacao + (interfaceScript.dinheiroAtual * 10);
			
			// Keeps the best score: stored when absent or beaten, otherwise left alone;
			// pontuacaoAnterior is 0 when the key is absent, as GetInt returns its default.
			if (!PlayerPrefs.HasKey("PontosFase5"))
			{
			PlayerPrefs.SetInt("PontosFase5", pontuacao);
			}
			else if (pontuacao > pontuacaoAnterior)
			{
			PlayerPrefs.SetInt("PontosFase5", pontuacao);
			}
			
			// Alta and Media ratings are written only when none exists or the score beats the
			// stored best; Baixa is written only when no rating exists yet.
			if (pontuacao >= 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase5"))
				{
				PlayerPrefs.SetString("PontuacaoFase5", "Alta");
				mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior)
				{
				PlayerPrefs.SetString("PontuacaoFase5", "Alta");
				mostrarPontos = true;
				}
				else
				mostrarPontos = true;
			}
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase5"))
				{
				PlayerPrefs.SetString("PontuacaoFase5", "Media");
				mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior)
				{
				PlayerPrefs.SetString("PontuacaoFase5", "Media");
				mostrarPontos = true;
				}
				else
				mostrarPontos = true;
			}
			if (pontuacao < 2000)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase5"))
				{
				PlayerPrefs.SetString("PontuacaoFase5", "Baixa");
				mostrarPontos = true;
				}
				else
				mostrarPontos = true;
			}
			}
		}
		}
		
		//Perdeu
		if (planeta1Script.vida <= 0)
		perdeu = true;
		
		// Once lost, play stops and the defeat sequence runs on its own timer: banner 7 from 3 to
		// 6 s, then the defeat panel. perdeu is never cleared in this class, so this holds until a
		// scene loads.
		if (perdeu == true)
		{
		comecou = false;
		interfaceScript.interfaceBasica = false;
		tempoPerdeu = tempoPerdeu + (1 * Time.deltaTime);
		
		if (tempoPerdeu >= 3 && tempoPerdeu < 6)
		msgs = 7;
		else if (tempoPerdeu > 6)
		{
		msgs = 0;
		mostrarDerrota = true;
		}
		}
	}
	
	//Interface
	public virtual void OnGUI ()
	{
		
	// The HUD and menu also need comecou and the banners need only this readiness test, while the
	// score, defeat and ad panels below depend on their own flags alone.
	if (interfaceScript.interfacePronta == true)
	{
		
	if (comecou == true)
	{
		
	//Icones Levas
	GUI.DrawTexture(new Rect((Screen.width/2) - Screen.width/2.1f, (Screen.height/2) - Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
	// Three HUD slots along the top: at 1000 px width their left edges are 500 - 476.2 = 23.8, 500
	// - 238.1 = 261.9 and 500, each Screen.width/6 = 166 wide by integer division.
	GUI.DrawTexture(new Rect((Screen.width/2) - Screen.width/4.2f, (Screen.height/2) - Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
	GUI.DrawTexture(new Rect(Screen.width/2, (Screen.height/2) - Screen.height/2.1f, Screen.width/6, Screen.height/21), iconFundos);
	// Icons take the first Screen.width/15 of each slot: planet, money and wave count.
	GUI.DrawTexture(new Rect((Screen.width/2) - (Screen.width/2.1f), (Screen.height/2) - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleAndCrop);
	GUI.DrawTexture(new Rect((Screen.width/2) - (Screen.width/4.2f), (Screen.height/2) - Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleAndCrop);
	GUI.DrawTexture(new Rect((Screen.width/2), (Screen.height/2) - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleAndCrop);
	GUI.DrawTexture(new Rect((Screen.width/2) - (Screen.width/2.1f), (Screen.height/2) - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleAndCrop);
	GUI.DrawTexture(new Rect((Screen.width/2) - (Screen.width/4.2f), (Screen.height/2) - Screen.height/2.1f, Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleAndCrop);
	GUI.DrawTexture(new Rect((Screen.width/2), (Screen.height/2) - Screen.height/2.1f, Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleAndCrop);
		
	//Valores dos Icones
	GUI.Label(new Rect((Screen.width/2) - (Screen.width/2.1f) + (Screen.width/13.9f), (Screen.height/2) - Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
	// Each value starts Screen.width/13.9 past its slot's left edge, about 72 px at 1000 px width,
	// just beyond the 66 px icon; string.Empty + value turns the number into text.
	GUI.Label(new Rect((Screen.width/2) - (Screen.width/4.2f) + (Screen.width/13.9f), (Screen.height/2) - Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
	// Waves spawned out of four, e.g. "2/4" while the second wave is up.
	GUI.Label(new Rect((Screen.width/2) + (Screen.width/13.9f), (Screen.height/2) - Screen.height/2.1f, Screen.width/6, Screen.height/21), string.Empty + levas + "/4", interfaceScript.estiloMSG2);


	//BOTOES DE OPÇÕES
	if(menuOn == true)
	{
	//Menu
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), fundoLevas);
	// The menu is a column of boxes at the right edge, Screen.width/12 wide, each outlined by
	// one-pixel strips. At 800 px height the rows start at y 0, 400 - 347.8 = 52.2, 400 - 296.3 =
	// 103.7 and 400 - 244.6 = 155.4.
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, 1, Screen.height/18), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/18, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, Screen.width/12, Screen.height/18), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, 1, Screen.height/18), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.7f, Screen.width/12, Screen.height/18), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.7f, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.7f + Screen.height/18, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.7f, 1, Screen.height/18), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/3.27f, Screen.width/12, Screen.height/26), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/3.27f, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/3.27f + Screen.height/26, Screen.width/12, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/3.27f, 1, Screen.height/26), bordasBrncVert);
		
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), jogarNovamente);
	
		// A button with an empty string in the estiloMSG style serves as a hit area over the
		// texture drawn just before it; the scene change is left to the coroutine so the fade can
		// run.
		if (GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG))
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoJogarNovamente());
		}
		
	// One slot serves both states: while paused it shows proximaFase as a resume button.
	// Time.timeScale 0 also freezes every deltaTime timer in Tempo and OferecerAnuncio.
	if(pause == false)
	{
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, Screen.width/12, Screen.height/18), botaoPause);
	// Pausing stops scaled time. Escape is taken once per frame, by the first button that reads
	// it, so one press acts once.
	if (GUI.Button(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
	{
	Time.timeScale = 0;
	pause = true;
	}
	}
	else
	{
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, Screen.width/12, Screen.height/18), proximaFase);
	if (GUI.Button(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.3f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
	{
	// pause flips inside one OnGUI pass, so a later pass in the same frame draws this branch;
	// EscapePressionado returning false there keeps the pause that the same press just set.
	Time.timeScale = 1;
	pause = false;
	}
	}
	
	// During play mostrarPontos is false, so leaving here takes BotaoSairFase's branch without
	// rewards.
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.7f, Screen.width/12, Screen.height/18), sairDaFase);
		if (GUI.Button(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/2.7f, Screen.width/12, Screen.height/18), string.Empty, interfaceScript.estiloMSG))
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoSairFase());
		}
		
	// Collapsing is click-only; Escape reopens the menu from the collapsed button below.
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/3.27f, Screen.width/12, Screen.height/26), esconderMenu);
	if (GUI.Button(new Rect(Screen.width - Screen.width/12, (Screen.height/2) - Screen.height/3.27f, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG))
	{
	menuOn = false;
	}
	}
	else
	{
	//Botão Opções
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), mostrarMenu);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, 0, 1, Screen.height/26), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width - Screen.width/12, Screen.height/26, Screen.width/12, 1), bordasBrncHor);
		
	// With the menu collapsed Escape opens it; once open, Escape toggles pause instead.
	if (GUI.Button(new Rect(Screen.width - Screen.width/12, 0, Screen.width/12, Screen.height/26), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
	{
	menuOn = true;
	}
	
	}
	}
	// Banner row: full width, half the screen height, top at Screen.height/2 - Screen.height/3,
	// e.g. 400 - 266 = 134 at 800 px; msgs 7 draws msg6.
	if (msgs == 1)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), msg1);
	if (msgs == 2)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), msg2);
	if (msgs == 3)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), msg3);
	if (msgs == 4)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), msg4);
	if (msgs == 5)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), msg5);
	if (msgs == 6)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), missaoCompleta);
	if (msgs == 7)
	GUI.DrawTexture(new Rect(0, (Screen.height/2) - (Screen.height/3), Screen.width, Screen.height/2), msg6);
	}
	
	// Score panel: a box over the middle half of the width and a third of the height, with three
	// outlined buttons below the centre line: replay at left, next stage in the middle, exit at
	// right.
	if (mostrarPontos == true)
	{
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3 + Screen.height/3, Screen.width/2, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
	//Cima esq.
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
	//Cima dir.
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
	//Centro
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/20 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
	
	//Pontuação
	if (pontuacao >= 3500)
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
	// Same thresholds as the stored rating: 3500 and up shows Alta, 2000 to 3499 Media, below 2000
	// Baixa.
	if (pontuacao >= 2000 && pontuacao < 3500)
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
	if (pontuacao < 2000)
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);
	// The text matches what the coroutines pay: +1 TP when Fase5Comp already exists, otherwise +3
	// plus the first-completion line. The key is only written on leaving, so the text stays the
	// same while the panel is open.
	if (PlayerPrefs.HasKey("Fase5Comp"))
	{
	GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
	GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
	}
	else
	{
	GUI.Label(new Rect(Screen.width/3, Screen.height/2 - Screen.height/30, Screen.width/3, Screen.height/25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
	GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
	GUI.Label(new Rect(Screen.width/3, Screen.height/2 + Screen.height/30, Screen.width/3, Screen.height/25), "+ tropas liberadas!", interfaceScript.estiloMSG);
	}
	
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), jogarNovamente);
		// Hit areas are Screen.width/10 wide while icons are /15 and shifted right, so each icon
		// sits inside its outlined box, e.g. icon 318 to 384 inside box 300 to 400 at 1000 px.
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoJogarNovamente());
		}
	
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), sairDaFase);
		// Escape on the score panel acts as exit, paying the reward and loading the world scene.
		if (GUI.Button(new Rect(Screen.width/2  + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoSairFase());
		}
	
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/28, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), proximaFase);
		// Always pays on the way out, as this button only exists on the score panel.
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/20, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoProximaFase());
		}
	}
	
	// On the defeat panel mostrarPontos is false, so replay and exit both take their branch
	// without rewards.
	if (mostrarDerrota == true)
	{
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, Screen.height/5.5f), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
	//Cima esq.
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	//Cima dir.
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	
	GUI.Label(new Rect(Screen.width/2 - Screen.width/7.5f, Screen.height/2, Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
	
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), jogarNovamente);
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoJogarNovamente());
		}
	
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
		if (GUI.Button(new Rect(Screen.width/2  + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
		{
		fades.fadeIn = true;
		StartCoroutine(BotaoSairFase());
		}
	}
	// Drawn while OferecerAnuncio holds the game paused; its buttons reuse the defeat panel's
	// positions.
	if (mensagemAnuncio == true)
	{
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, Screen.height/4.5f), fundoLevas);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f + Screen.height/4.5f, Screen.width/2, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);	
	//Cima esq.
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	//Cima dir.
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
	
	// Text and recompensa follow the same low-money test as OferecerAnuncio; any other trigger,
	// i.e. planet health at 50 or less, picks the planet reward.
	if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
	{
	GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 80 moedas.", interfaceScript.estiloUI);
	recompensa = 1;
	}
	else
	{
	GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo", interfaceScript.estiloUI);
	recompensa = 2;
	}
	
	GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
		// Accepting restores time and writes MostrarAd = 1; the reward is paid later, in
		// OferecerAnuncio, once MostrarAd reads 2.
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
		{
		Time.timeScale = 1;
		PlayerPrefs.SetInt("MostrarAd", 1);
		confirmar = true;
		mensagemAnuncio = false;
		}
	
	GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
		// Declining also restores time and sets viuAnuncio, so the offer never returns this play.
		if (GUI.Button(new Rect(Screen.width/2  + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
		{
		Time.timeScale = 1;
		viuAnuncio = true;
		mensagemAnuncio = false;
		}
	
	}
	}

	/// <summary>
	/// Frame number of the last Escape acted on; -1 matches no frame, so the first press always
	/// counts.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event, while Input.GetKeyDown stays true
	/// for the whole frame; storing Time.frameCount lets only the first caller in that frame see
	/// the press.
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

	//Botão Sair de Fase
	public virtual IEnumerator  BotaoSairFase ()
	{
	// Rewards are paid only when leaving from the score panel: first completion adds 3 to Tripu
	// and stores Fase5Comp, later ones add 1. PlayerPrefs.Save writes them before the scene load.
	if (mostrarPontos == true)
	{
		if (PlayerPrefs.HasKey("Fase5Comp"))
		{
		// Waits fades.tempoFade in scaled time, matching the fade the button started.
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu = pontosTripu + 1;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.Save();
		Application.LoadLevel("Mundo 1");
		}
		else
		{
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu = pontosTripu + 3;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.SetString("Fase5Comp", "Completa");
		PlayerPrefs.Save();
		Application.LoadLevel("Mundo 1");
		}
	}
	else
	{
	// WaitForSeconds does not advance while timeScale is 0, so time is restored first; otherwise
	// leaving from the pause menu would never finish.
	Time.timeScale = 1;
	yield return new WaitForSeconds(fades.tempoFade);
	Application.LoadLevel("Mundo 1");
	}
	}

	/// <summary>
	/// Same reward rules as BotaoSairFase, but reloads this stage's scene, "Fase 5".
	/// </summary>
	public virtual IEnumerator  BotaoJogarNovamente ()
	{
	if (mostrarPontos == true)
	{
		if (PlayerPrefs.HasKey("Fase5Comp"))
		{
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu = pontosTripu + 1;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.Save();
		Application.LoadLevel("Fase 5");
		}
		else
		{
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu = pontosTripu + 3;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.SetString("Fase5Comp", "Completa");
		PlayerPrefs.Save();
		Application.LoadLevel("Fase 5");
		}
	}
	else
	{
	Time.timeScale = 1;
	yield return new WaitForSeconds(fades.tempoFade);
	Application.LoadLevel("Fase 5");
	}
	}
	
	/// <summary>
	/// Started only from the score panel, so it pays without testing mostrarPontos, then loads
	/// "Fase 6".
	/// </summary>
	public virtual IEnumerator  BotaoProximaFase ()
	{
		if (PlayerPrefs.HasKey("Fase5Comp"))
		{
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu = pontosTripu + 1;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.Save();
		Application.LoadLevel("Fase 6");
		}
		else
		{
		yield return new WaitForSeconds(fades.tempoFade);
		pontosTripu = PlayerPrefs.GetInt("Tripu");
		pontosTripu = pontosTripu + 3;
		PlayerPrefs.SetInt("Tripu", pontosTripu);
		PlayerPrefs.SetString("Fase5Comp", "Completa");
		PlayerPrefs.Save();
		Application.LoadLevel("Fase 6");
		}
	}
	
	//Botão Anuncio
	public virtual void OferecerAnuncio ()
	{
	// Offers run only in an undecided play before any ad outcome; once viuAnuncio is set the block
	// is skipped for good.
	if (perdeu == false && viuAnuncio == false && ganhou == false)
	{
	
	tempoVerificar = tempoVerificar + (1 * Time.deltaTime);
	tempoTolerancia = tempoTolerancia + (1 * Time.deltaTime);
	
	// Polls every 0.5 s instead of each frame. Any "Aeronave" found resets tolerance, so money 30
	// with a craft found at each poll never triggers; with none found, the offer comes once
	// tempoTolerancia passes 2.
	if (tempoVerificar >= 0.5f)
	{
	naveEmCena = GameObject.FindWithTag("Aeronave");
	
	if(naveEmCena != null)
	{
	tempoTolerancia = 0;
	tempoVerificar = 0;
	}
	else
	tempoVerificar = 0;
	
	}
	
		// Either trigger pauses and raises the panel; while paused deltaTime is 0 and the test
		// stays true, so the panel stays up until a button is pressed.
		if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50)
		{
			if (confirmar == false)
			{
			Time.timeScale = 0;
			mensagemAnuncio = true;
			}
			else
			{
			// After acceptance this waits for MostrarAd to read 2, clears it to 0 and pays once;
			// the trigger test above must still hold at that moment.
			if (PlayerPrefs.GetInt("MostrarAd") == 2)
			{
			PlayerPrefs.SetInt("MostrarAd", 0);
			// 1 adds 80 money; otherwise planet health is set to 100, not added to.
			if (recompensa == 1)
			interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 80;
			else
			planeta1Script.vida = 100;
			viuAnuncio = true;
			}
			}
		}
	}
	}
	
	public virtual void VerificarNave5 ()
	{
	// Once another craft has been seen the scan stops for good.
	if (usouOutraNave == false)
	{
	navesEmCena = GameObject.FindGameObjectsWithTag("Aeronave");
	 
	foreach(GameObject ua in navesEmCena)
	{
	// Only the exact name "Nave5(Clone)", which Unity gives to an instance of an object named
	// Nave5, passes. Each passing craft sets conquistaLiberada; an empty scan leaves it unchanged.
	if (ua.name != "Nave5(Clone)")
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
