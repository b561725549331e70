/*
 * Runs one timed level: a scripted intro of instruction images, then ten groups of inimigo1 copies
 * in a fixed order, then victory once the tenth group is cleared. Every group after the first
 * waits until no "Inimigo"-tagged object has been found for 3 seconds. Update drives Tempo and
 * OferecerAnuncio once interfaceScript reports ready. Those two methods talk to OnGUI only through
 * shared fields: msgs picks the full-width message image, comecou gates the HUD and side menu, and
 * mostrarPontos, mostrarDerrota and mensagemAnuncio open the score, defeat and reward panels. The
 * panel buttons start coroutines that wait out the fade, credit the "Tripu" counter in PlayerPrefs
 * and load another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase16 : MonoBehaviour {

	//Variáveis públicas
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// vida is read for the HUD, the score, the defeat check (at or below 0) and the reward offer
	/// (at or below 50). The confirmed reward sets it to 100.
	/// </summary>
	public Planeta1 planeta1Script;
	/// <summary>
	/// Only vida is read here, and only for the victory score.
	/// </summary>
	public Protecao protecaoScript;
	/// <summary>
	/// Every scene-changing button sets fadeIn before starting its coroutine, and each coroutine
	/// waits tempoFade seconds before loading.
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
	/// Seconds since the level started, driving the intro schedule. It is reset to 0 on victory, so
	/// afterwards it times the 3 seconds before the score is computed.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds spent with no tracked enemy found. It gates every group after the first and the
	/// victory check at 3 seconds, and it is zeroed whenever a group spawns or the tracked enemy
	/// disappears.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since perdeu became true, used to time the defeat message and then the defeat panel.
	/// </summary>
	public float tempoPerdeu;
	/// <summary>
	/// Number of groups released so far, 0 to 10. It is matched by each spawn check and drawn in
	/// the HUD as "levas/10".
	/// </summary>
	public int levas;
	/// <summary>
	/// Scratch copy of the "Tripu" PlayerPrefs value, read, incremented and written back inside the
	/// coroutines.
	/// </summary>
	public int pontosTripu;
	public Texture msg1, msg2, msg3, msg4, msg5, msg6;
	/// <summary>
	/// Code for the centred message image: 1 to 5 draw msg1 to msg5, 6 draws missaoCompleta, 7
	/// draws msg6, and 0 or any other value draws nothing.
	/// </summary>
	public int msgs;
	/// <summary>
	/// True while play is running. It enables the spawn logic in Tempo and the HUD and side menu in
	/// OnGUI, and it is cleared on victory and on defeat.
	/// </summary>
	public bool comecou;
	public bool pause;
	public bool menuOn;
	public GameObject inimigo1;
	/// <summary>
	/// Each flag is set when its group spawns. Every spawn check needs the previous flag true and
	/// its own flag false, so each group spawns at most once and strictly in order.
	/// </summary>
	public bool leva1, leva2, leva3, leva4, leva5, leva6, leva7, leva8, leva9, leva10;
	public bool ganhou;
	public bool perdeu;
	/// <summary>
	/// Set one frame after a search finds an enemy. It stays true until the single object held in
	/// inimigoPresente is destroyed, not until all enemies are gone.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;
	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// Accumulated with += on victory, so it holds the correct total only because the scoring block
	/// runs a single time.
	/// </summary>
	public int pontuacao;
	/// <summary>
	/// Best score read from "PontosFase16" before the new one is compared against it; 0 when the
	/// key does not exist yet.
	/// </summary>
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	/// <summary>
	/// Accumulates up to 0.5 seconds between searches for an "Aeronave"-tagged object.
	/// </summary>
	public float tempoVerificar;
	/// <summary>
	/// Seconds since an "Aeronave"-tagged object was last found, checked in 0.5-second steps. The
	/// low-money offer needs it at 2 or more.
	/// </summary>
	public float tempoTolerancia;
	/// <summary>
	/// Result of the last search. Only its null state is used.
	/// </summary>
	public GameObject naveEmCena;
	/// <summary>
	/// Opens the reward panel in OnGUI; cleared by either panel button.
	/// </summary>
	public bool mensagemAnuncio;
	/// <summary>
	/// Once true, OferecerAnuncio does nothing for the rest of the level, whether the player
	/// declined or the reward was granted.
	/// </summary>
	public bool viuAnuncio;
	public bool confirmar; //Para confirmar se a pessoa realmente deseja assistir o anuncio
	public int recompensa; //Poderá ser de moedas ou de planeta (1 moedas / 2 planeta)
	
	//Inicializa o script
	public virtual void  Start(){
		// selecaoEstrategia is switched on in interfaceScript at level start; this class never
		// reads it back.
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	//Atualiza o script durante o jogo
	public virtual void  Update(){
		// Until interfacePronta is true, no timer advances, no enemies spawn and no offer is made,
		// so the intro schedule starts counting only from that moment.
		if (interfaceScript.interfacePronta)
		{
			Tempo();
			OferecerAnuncio();
		}
	}
	
	//Atualizações de tempo
	public virtual void  Tempo(){
		// target is always true, so each "== target" comparison below just tests that flag for
		// true.
		bool target = true;
		// All timers here add Time.deltaTime, which is 0 while Time.timeScale is 0, so the pause
		// button and the reward panel freeze the whole schedule.
		tempo += 1 * Time.deltaTime;
		if (!ganhou)
		{
			//Primeira demonstração
			if ((tempo < 2 || tempo >= 3)){}
			else
			{
				// Trace: msgs becomes 1 for tempo in [2,3). Nothing clears it until tempo reaches
				// 5, so image 1 stays on screen from 2 to 5 seconds.
				msgs = 1;
			}
			//Segunda demonstração
			if ((tempo < 5 || tempo >= 6)){}
			else
			{
				msgs = 2;
			}
			//Demonstração de builds
			if ((tempo < 6 || tempo >= 7)){}
			else
			{
				msgs = 3;
			}
			//Demonstração de hordas
			if ((tempo < 7 || tempo >= 8)){}
			else
			{
				msgs = 4;
			}
			//Demonstração de energia
			if ((tempo < 8 || tempo >= 9)){}
			else
			{
				msgs = 5;
			}
			//Fim das apresentações
			if ((tempo < 9 || tempo >= 10)){}
			else
			{
				// Any frame whose tempo falls in [9,10) starts play. After tempo passes 10 this
				// block never fires again, so comecou is not set back to true after a defeat.
				comecou = true;
				msgs = 0;
			}
		}
		// The spawn and victory logic below runs only while comecou is true; the scoring and
		// defeat blocks after it run regardless.
		if (comecou)
		{
			//Começa o tempo para a mensagem do progresso das levas
			tempoLevas += 1 * Time.deltaTime;
			//Mostra a interface básica
			interfaceScript.interfaceBasica = true;
			//Controle de tempo do inimigo
			if (existeInimigo == false)
			{
				// The cast to Object uses Unity's overloaded truth test, which is false both for a
				// null reference and for a destroyed object, so a killed enemy reads as absent.
				if (!((Object) inimigoPresente))
				{
					//Começa o tempo de spawn da leva
					tempoSpawn += 1 * Time.deltaTime;
					//Procura um inimigo em cena para o controle de tempo
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					//Diz que o jogador venceu a fase
					if (leva10 == target && !ganhou && !(tempoSpawn < 3))
					{
						// Victory needs the tenth group released, no enemy found this frame and 3
						// quiet seconds. With the last enemy killed at time T, the panel message
						// appears at about T+3.
						msgs = 6;
						// Restarting tempo lets the scoring block below wait 3 seconds after
						// victory; the intro checks above are skipped because ganhou is now true.
						tempo = 0;
						ganhou = true;
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}
				else
				{
				// The search happens in the previous frame, so existeInimigo turns true one frame
				// after an enemy is found.
				existeInimigo = true ;
				}
			}
			else
			{
				if (!((Object) inimigoPresente))
				{
					// If other enemies are still alive, the next frame finds one of them while
					// tempoSpawn is near 0. existeInimigo then flips back to true before the
					// 3-second gate can open.
					tempoSpawn = 0;
					existeInimigo = false;
				}
			}
			//Controle de levas da fase 16
		if (existeInimigo == false && levas == 0  && leva1 == false){
				// The first group has no 3-second gate, so it appears in the first frame comecou
				// is true.
				Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			// Every later group uses the same gate. The groups spawn 1, 2, 4, 4, 6, 7, 8, 8, 8 and
			// 8 copies, 56 in total.
			if (existeInimigo == false && levas == 1 && leva1 == target && leva2 == false && !(tempoSpawn < 3)){
				// Zeroing tempoSpawn here also makes the next check in this same frame fail its
				// 3-second test, so at most one group spawns per frame.
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
				leva2 = true;
				levas = 2;
			}
			if (existeInimigo == false && levas == 2 && leva2 == target && leva3 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(1.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
				leva3 = true;
				levas = 3;
			}
			if (existeInimigo == false && levas == 3 && leva3 == target && leva4 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(1.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
				leva4 = true;
				levas = 4;
			}
			if (existeInimigo == false && levas == 4 && leva4 == target && leva5 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(0.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 2.3f), Quaternion.identity);
				leva5 = true;
				levas = 5;
			}
			if (existeInimigo == false && levas == 5 && leva5 == target && leva6 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 0f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2), Quaternion.identity);
				leva6 = true;
				levas = 6;
			}
			if (existeInimigo == false && levas == 6 && leva6 == target && leva7 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-3f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 0f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva7 = true;
				levas = 7;
			}
			if (existeInimigo == false && levas == 7 && leva7 == target && leva8 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(-3f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3f, 5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 4.7f), Quaternion.identity);
				leva8 = true;
				levas = 8;
			}
			if (existeInimigo == false && levas == 8 && leva8 == target && leva9 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(3.2f, 4), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 3), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 0), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva9 = true;
				levas = 9;
			}
			if (existeInimigo == false && levas == 9 && leva9 == target && leva10 == false && !(tempoSpawn < 3)){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(3.2f, 4), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 3), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, 0), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -2), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f, -3), Quaternion.identity);
				leva10 = true;
				levas = 10;
			}
		}
		//Cálculos da quantidade de pontos que o jogador fez nessa fase
		if (ganhou && !mostrarPontos && !(tempo < 3))
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so a first clear compares against 0.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase16");
			msgs = 0;
			// Example: planet vida 100, protection vida 50 and 200 coins give 1000 + 500 + 2000 =
			// 3500, which is the "Alta" grade.
			pontuacao += planeta1Script.vida * 10;
			pontuacao += protecaoScript.vida * 10;
			pontuacao += interfaceScript.dinheiroAtual * 10;
			if (!PlayerPrefs.HasKey("PontosFase16"))
			{
				PlayerPrefs.SetInt("PontosFase16", pontuacao);
			}
			else
			{
				// The stored best only ever rises; a lower or equal score leaves "PontosFase16" as
				// it was.
				if (pontuacao > pontuacaoAnterior)
				{
					PlayerPrefs.SetInt("PontosFase16", pontuacao);
				}
			}
			//Mostra a pontuação Alta
			if (pontuacao >= 3500)
			{
				// Every branch of the three grade blocks sets mostrarPontos, so this whole scoring
				// block runs exactly once per victory.
				if (!PlayerPrefs.HasKey("PontuacaoFase16"))
				{
					PlayerPrefs.SetString("PontuacaoFase16", "Alta");
					mostrarPontos = true;
				}
				else
				{
					// The grade label is rewritten only when this score beats the previous best,
					// so it tracks the best run rather than the latest one.
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase16", "Alta");
						mostrarPontos = true;
					}
					else
					{
					mostrarPontos = true;
					}
				}
			}
			//Mostra a pontuação Média
			if (pontuacao >= 2000 && pontuacao < 3500)
			{
				if (!PlayerPrefs.HasKey("PontuacaoFase16"))
				{
					PlayerPrefs.SetString("PontuacaoFase16", "Media");
					mostrarPontos = true;
				}
				else
				{
					if (pontuacao > pontuacaoAnterior)
					{
						PlayerPrefs.SetString("PontuacaoFase16", "Media");
						mostrarPontos = true;
					}
					else
					{
					mostrarPontos = true;
					}
				}
			}
			//Mostra a pontuação Baixa
			if (pontuacao < 2000)
			{
				// A low score writes the label only when no grade is stored yet; otherwise it just
				// opens the score panel.
				if (!PlayerPrefs.HasKey("PontuacaoFase16"))
				{
					PlayerPrefs.SetString("PontuacaoFase16", "Baixa");
					mostrarPontos = true;
				}
				else
				{
				mostrarPontos = true;
				}
			}
		}
		// This is checked every frame, even after victory; the defeat flag is never cleared within
		// the level.
		if (planeta1Script.vida <= 0)
		{
			perdeu = true;
		}
		if (perdeu)
		{
			// Clearing comecou every frame hides the HUD and side menu and stops further spawns
			// and the victory check.
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
			// Trace: for tempoPerdeu below 3, msgs keeps whatever it had. From 3 up to 6 it shows
			// msg6 (code 7). Once past 6 the message clears and the defeat panel opens.
			if ((tempoPerdeu < 3 || tempoPerdeu >= 6)){}
			else
			{
				msgs = 7;
			}
			if (tempoPerdeu <= 6){}
			else
			{
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}
	
	//Atualizações da interface
	public virtual void  OnGUI()
	{
		// Only the HUD, side menu and message images depend on interfacePronta. The score, defeat
		// and reward panels further down are drawn whenever their flags are set.
		if (interfaceScript.interfacePronta)
		{
			if (comecou)
			{
				//Desenha os fundos da parte de cima da área de jogo
				GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 2.1f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 6), (Screen.height / 21)), iconFundos);
				GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 4.2f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 6), (Screen.height / 21)), iconFundos);
				GUI.DrawTexture(new Rect((Screen.width / 2), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 6), (Screen.height / 21)), iconFundos);
				//Desenha os ícones de planeta nos fundos
				GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 2.1f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 15), (Screen.height / 21)), iconPlaneta, ScaleMode.ScaleToFit);
				//Desenha os ícones das moedas nos fundos
				GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 4.2f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 15), (Screen.height / 21)), interfaceScript.moeda, ScaleMode.ScaleToFit);
				//Desenha os ícones de pontos de levas nos fundos
				GUI.DrawTexture(new Rect((Screen.width / 2), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 15), (Screen.height / 21)), iconLevas, ScaleMode.ScaleToFit);
				//Desenha os ícones de planeta no menu
				GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 2.1f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 15), (Screen.height / 21)), iconPlaneta, ScaleMode.ScaleToFit);
				//Desenha os ícones das moedas no menu
				GUI.DrawTexture(new Rect((Screen.width / 2) - (Screen.width / 4.2f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 15), (Screen.height / 21)), interfaceScript.moeda, ScaleMode.ScaleToFit);
				//Desenha os ícones de pontos de levas no menu
				GUI.DrawTexture(new Rect((Screen.width / 2), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 15), (Screen.height / 21)), iconLevas, ScaleMode.ScaleToFit);
				//Desenha o contador de vida do planeta
				GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 2.1f) + (Screen.width / 13.9f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 6), (Screen.height / 21)), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
				//Desenha o contador de moedas
				GUI.Label(new Rect((Screen.width / 2) - (Screen.width / 4.2f) + (Screen.width / 13.9f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 6), (Screen.height / 21)), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				//Desenha o contador de pontos em levas
				GUI.Label(new Rect((Screen.width / 2) + (Screen.width / 13.9f), (Screen.height / 2) - (Screen.height / 2.1f), (Screen.width / 6), (Screen.height / 21)), string.Empty + levas + "/10", interfaceScript.estiloMSG2);
				//O menu é ligado
				if (menuOn)
				{
					//Desenha o fundo do menu
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), 0, (Screen.width / 12), (Screen.height / 18)), fundoLevas);
					//Desenha os fundos dos botões
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), 0, 1, (Screen.height / 18)), bordasBrncVert);
					// The side menu is a column w/12 wide at the right edge. Each button is a
					// background, 1-pixel white edges from bordasBrncHor and bordasBrncVert, a
					// label texture, and then a GUI.Button over the same rectangle.
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 18), (Screen.width / 12), 1), bordasBrncHor);
					// Example at 1080 high: the second slot starts at 540 - 469.6 = 70.4, the
					// third at 540 - 400 = 140 and the fourth at 540 - 330.3 = 209.7. The first
					// three are 60 tall (1080/18); the last is 41 tall (1080/26).
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), (Screen.width / 12), (Screen.height / 18)), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), (Screen.width / 12), 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f) + (Screen.height / 18), (Screen.width / 12), 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), 1, (Screen.height / 18)), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.7f), (Screen.width / 12), (Screen.height / 18)), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.7f), (Screen.width / 12), 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.7f) + (Screen.height / 18), (Screen.width / 12), 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.7f), 1, (Screen.height / 18)), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 3.27f), (Screen.width / 12), (Screen.height / 26)), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 3.27f), (Screen.width / 12), 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 3.27f) + (Screen.height / 26), (Screen.width / 12), 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 3.27f), 1, (Screen.height / 26)), bordasBrncVert);
					//Desenha as frases dos botões
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), 0, (Screen.width / 12), (Screen.height / 18)), jogarNovamente);
					// The button has empty text and is drawn after its texture in estiloMSG, so
					// the texture shows while the button rectangle takes the click.
					if (GUI.Button(new Rect(Screen.width - (Screen.width / 12), 0, (Screen.width / 12), (Screen.height / 18)), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
					// The second slot doubles as pause and resume. Its texture and action follow
					// the pause flag.
					if (!pause)
					{
						GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), (Screen.width / 12), (Screen.height / 18)), botaoPause);
						// Escape is taken once per frame, by the first button that reads it, so one press acts once.
						if (GUI.Button(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), (Screen.width / 12), (Screen.height / 18)), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							// OnGUI keeps being called while timeScale is 0, so this same slot can
							// still resume the game. Tempo, however, stops advancing.
							Time.timeScale = 0;
							pause = true;
						}
					}
					else
					{
						// While paused, the proximaFase texture is drawn here and the button
						// resumes play rather than changing scene.
						GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), (Screen.width / 12), (Screen.height / 18)), proximaFase);
						if (GUI.Button(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.3f), (Screen.width / 12), (Screen.height / 18)), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						{
							Time.timeScale = 1;
							pause = false;
						}
					}
					// During play mostrarPontos is false, so this exit and the play-again button
					// above take the coroutines' non-victory branch. That branch restores
					// timeScale even when the game is paused.
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.7f), (Screen.width / 12), (Screen.height / 18)), sairDaFase);
					if (GUI.Button(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 2.7f), (Screen.width / 12), (Screen.height / 18)), string.Empty, interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 3.27f), (Screen.width / 12), (Screen.height / 26)), esconderMenu);
					// Hiding the menu only switches back to the small header button drawn in the
					// else branch.
					if (GUI.Button(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 2) - (Screen.height / 3.27f), (Screen.width / 12), (Screen.height / 26)), string.Empty, interfaceScript.estiloMSG))
						menuOn = false;
				}
				//Caso o menu esteja desligado
				else
				{
					//Desenha o fundo
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), 0, (Screen.width / 12), (Screen.height / 26)), fundoLevas);
					//Desenha o texto e a borda do botão
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), 0, (Screen.width / 12), (Screen.height / 26)), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), 0, 1, (Screen.height / 26)), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width - (Screen.width / 12), (Screen.height / 26), (Screen.width / 12), 1), bordasBrncHor);
					// Escape here opens the menu. Because EscapePressionado consumes the press for
					// this frame, the pause button drawn in a later OnGUI pass of the same frame
					// does not also pause.
					if (GUI.Button(new Rect(Screen.width - (Screen.width / 12), 0, (Screen.width / 12), (Screen.height / 26)), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
						menuOn = true;
				}
			}
			//Desenha as mensagens
			if (msgs == 1)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), msg1);
			// msgs is set in Tempo, so these images appear and disappear with its schedule without
			// any timing of their own here.
			if (msgs == 2)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), msg2);
			if (msgs == 3)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), msg3);
			if (msgs == 4)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), msg4);
			if (msgs == 5)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), msg5);
			//Mensagem de vitória
			if (msgs == 6)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), missaoCompleta);
			//Mensagem de derrota
			if (msgs == 7)
				GUI.DrawTexture(new Rect(0, (Screen.height / 2) - (Screen.height / 3), Screen.width, (Screen.height / 2)), msg6);
		}
		//Caso a tela de pontuação esteja sendo mostrada
		if (mostrarPontos)
		{
			//Desenha o fundo
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
			//Desenha a borda
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			// The score panel spans the middle half of the width and the middle third of the
			// height, e.g. x 480 to 1440 and y 360 to 720 at 1920x1080.
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
			//Desenha as bordas dos botões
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
			//Mostra os textos de pontuação
			//Texto para pontuação Alta
			if (pontuacao >= 3500)
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
			//Texto para pontuação Média
			if (pontuacao >= 2000 && pontuacao < 3500)
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
			//Texto para pontuação Baixa
			if (pontuacao < 2000)
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
			//Mostra a pontuação
			GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
			//Mostra a recompensa
			if (PlayerPrefs.HasKey("Fase16Comp"))
				GUI.Label(new Rect(Screen.width / 3, (Screen.height / 2) + (Screen.height / 30), Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width / 3, (Screen.height / 2) + (Screen.height / 30), Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			//Desenha as frases dos botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
			// Play again. The coroutine credits "Tripu" first because mostrarPontos is true here.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
			// Exit also answers Escape through the per-frame guard, so a press that closed nothing
			// else leaves the level from the score panel.
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || EscapePressionado())
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
			// Next level. BotaoProximaFase is started only from this panel, which is why it does
			// not check mostrarPontos.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		//Tela de derrota
		if (mostrarDerrota)
		{
			//Desenha o fundo
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 5), Screen.width / 2, Screen.height / 5.5f), fundoLevas);
			//Desenha a borda
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 5), Screen.width / 2, 1), bordasBrncHor);
			// The defeat panel is drawn independently of comecou and interfacePronta. Its buttons
			// take the coroutines' non-victory branch because mostrarPontos stays false after a
			// defeat.
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 5), 1, Screen.height / 5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 5) + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, (Screen.height / 4) + (Screen.height / 5), 1, Screen.height / 5.5f), bordasBrncVert);
			//Desenha as bordas dos botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f) + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f) + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			//Texto de derrota
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);
			//Desenha as frases dos botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), jogarNovamente);
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), sairDaFase);
			// This button reads Escape directly, without the per-frame guard used by the other
			// screens.
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		//Mostra o menu do anuncio
		if (mensagemAnuncio)
		{
			//Desenha o fundo
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f), Screen.width / 2, Screen.height / 4.5f), fundoLevas);
			//Desenha a borda
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f), Screen.width / 2, 1), bordasBrncHor);
			// The reward panel is drawn on top of whatever else is showing. OferecerAnuncio keeps
			// it open by setting mensagemAnuncio every frame until a button clears it or confirmar
			// is set.
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f), 1, Screen.height / 4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 4, (Screen.height / 4) + (Screen.height / 6.2f) + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, (Screen.height / 4) + (Screen.height / 6.2f), 1, Screen.height / 4.5f), bordasBrncVert);
			//Desenha as bordas dos botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f) + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f) + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, (Screen.height / 4) + (Screen.height / 3.1f), 1, Screen.height / 25), bordasBrncVert);
			//Desenha os textos
			if ((interfaceScript.dinheiroAtual < 40) && tempoTolerancia >= 2)
			{
				// recompensa is re-chosen on every OnGUI pass while the panel is open, and coins
				// win when both conditions hold. Example: 30 coins, tolerance 2.5 and planet vida
				// 40 give recompensa 1, so only the 200 coins are granted.
				GUI.Label(new Rect(Screen.width / 3.9f, (Screen.height / 4) + (Screen.height / 5.3f), Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else
			{
				GUI.Label(new Rect(Screen.width / 3.9f, (Screen.height / 4) + (Screen.height / 5.3f), Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			//Desenha os botões
			GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), proximaFase);
			// Confirm: the offer stops re-opening because confirmar is now true. OferecerAnuncio
			// then waits for "MostrarAd" to read 2 before granting recompensa.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG))
			{
				//Retira a pausa caso o jogador apenas assista ao vídeo.
				Time.timeScale = 1;
				// This class writes 1 here and 0 after granting; the reward is paid only once the
				// stored value is 2.
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 15, Screen.height / 25), sairDaFase);
			// Decline, also by Escape read directly. Setting viuAnuncio makes OferecerAnuncio skip
			// all further offers in this level.
			if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, (Screen.height / 4) + (Screen.height / 3.1f), Screen.width / 10, Screen.height / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				// Undoes the pause that OferecerAnuncio applied while the panel was open.
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	/// <summary>
	/// Frame number of the last accepted Escape. It starts at -1 so that it never matches a real
	/// frame and the first press is always accepted.
	/// </summary>
	private int quadroEscape = -1;

	private bool EscapePressionado()
	{
		// OnGUI runs several times per frame (layout, repaint and input events), and GetKeyDown
		// stays true for the whole frame. Example: in frame 120 the first caller gets true and
		// stores 120, and every later call in frame 120 gets false.
		if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
		{
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}

	//Controlador do botão de sair da fase
	public virtual IEnumerator  BotaoSairFase(){
		//Fim de jogo com pontuação mostrada na tela
		if (mostrarPontos)
		{
			//Completa a missão (Fase16Comp) caso esta já não tenha sido completada antes
			if (PlayerPrefs.HasKey("Fase16Comp"))
			{
				// WaitForSeconds counts scaled time, so this wait relies on timeScale not being 0
				// when the coroutine runs.
				yield return new WaitForSeconds(fades.tempoFade);
				//Adiciona um ponto ao contador de pontos para a loja
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				// GetInt yields 0 for a missing "Tripu" key, so the first credit ever stores 1 or
				// 3.
				pontosTripu += 1;
				//Salva os pontos p/ a loja
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				// Save writes the prefs to disk before the scene change.
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				//Adiciona 3 pontos ao contador de pontos para a loja
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				//Salva os pontos p/ a loja e que a missão foi completa
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				// Only the existence of "Fase16Comp" is ever tested, through HasKey. Its presence
				// switches later credits from 3 to 1 and the score panel's label from +3 to +1.
				PlayerPrefs.SetString("Fase16Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
		}
		//Derrota
		else
		{
			// timeScale is restored before waiting: WaitForSeconds would never finish at scale 0,
			// and the loaded scene would otherwise start frozen. This branch is also reached from
			// the in-game menu while paused.
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}
	//Controlador do botão de jogar novamente
	public virtual IEnumerator  BotaoJogarNovamente(){
		//Fim de jogo com pontuação mostrada na tela
		if (mostrarPontos)
		{
			//Completa a missão (Fase16Comp) caso esta já não tenha sido completada antes
			if (PlayerPrefs.HasKey("Fase16Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				//Adiciona um ponto ao contador de pontos para a loja
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 1;
				//Salva os pontos p/ a loja
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				// Reloads this same scene, so every field here starts again from its serialized
				// values.
				Application.LoadLevel("Fase 16");
			}
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				//Adiciona 3 pontos ao contador de pontos para a loja
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				//Salva os pontos p/ a loja e que a missão foi completa
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase16Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 16");
			}
		}
		//Derrota
		else
		{
			// Same restore as in the exit coroutine, needed because the in-game play-again button
			// can be pressed while paused.
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 16");
		}
	}
	//Controlador do botão de ir para próxima fase
	public virtual IEnumerator  BotaoProximaFase(){
		//Completa a missão (Fase16Comp) caso esta já não tenha sido completada antes
		if (PlayerPrefs.HasKey("Fase16Comp"))
		{
			// The credit is the same as the other victory paths: 1 when the level was already
			// completed, 3 and the completion mark otherwise.
			yield return new WaitForSeconds(fades.tempoFade);
			//Adiciona um ponto ao contador de pontos para a loja
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 1;
			//Salva os pontos p/ a loja
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 17");
		}
		else
		{
			yield return new WaitForSeconds(fades.tempoFade);
			//Adiciona 3 pontos ao contador de pontos para a loja
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			//Salva os pontos p/ a loja e que a missão foi completa
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase16Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 17");
		}
	}
	
	//Oferece o rewarded ads
	public virtual void  OferecerAnuncio(){
		//Verifica se o jogador ou morreu ou viu o anuncio dentro dessa fase
		if (perdeu==false && viuAnuncio==false && ganhou==false)
		{
			//Tempos
			tempoVerificar += 1 * Time.deltaTime;
			// Both timers stop while the game is paused, because deltaTime is 0 then.
			tempoTolerancia += 1 * Time.deltaTime;
			//Começa a verificar se tem uma nave em cena a cada 0.5 segundos
			if (tempoVerificar >= 0.5f)
			{
				// The search runs once every 0.5 seconds rather than every frame. Finding any
				// "Aeronave"-tagged object restarts the 2-second tolerance for the low-money
				// offer.
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if (!((Object) naveEmCena == null))
				{
					// Example: with the last such object gone at time T, the low-money condition
					// can hold from about T+2 to T+2.5, depending on where the 0.5-second check
					// falls.
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else
				{
				tempoVerificar = 0;
				}
			}
	
			//Texto para recuperar moedas perdidas
			if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || (planeta1Script.vida <= 50 ))
			{
				//Mostra a mensagem do anuncio (soh pergunta caso não tenha surgido ainda e nem tenha sido confirmado).
				if (!confirmar)
				{
				// This runs every frame the condition holds, re-applying the pause and re-opening
				// the panel until the player confirms or declines.
				Time.timeScale = 0;
				mensagemAnuncio = true;
				}
				else //qnd a pessoa confirma que quer assistir e verifica se recebeu o comando de retorno positivo da Unity.
				{
					// While confirmed but not yet paid, the condition is re-checked every frame.
					// If money recovers and the planet is above 50, nothing is granted until the
					// condition holds again.
					if(PlayerPrefs.GetInt("MostrarAd") == 2)
					{
					// Resetting to 0 before paying keeps the reward from being applied a second
					// time.
					PlayerPrefs.SetInt("MostrarAd", 0);
						// recompensa is the value OnGUI last chose: 1 adds 200 coins and any other
						// value sets planet vida to 100.
						if(recompensa == 1)
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200;
						else
							planeta1Script.vida = 100;

						// Setting viuAnuncio ends all offers for the rest of this level.
						viuAnuncio = true;
					}
				}
			}
		}
	}

	public virtual void  Main(){
	}
}
