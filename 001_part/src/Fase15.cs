/*
 * Runs one level: a timed intro of message slides, four enemy waves ending in a boss, a score
 * screen on victory, a defeat screen, and a single offer to watch an ad for help. Update drives
 * two per-frame routines, but only after the shared interface reports that it is ready: Tempo runs
 * the level script and OferecerAnuncio runs the ad offer. OnGUI reads the flags and counters those
 * routines set (msgs, comecou, mostrarPontos, mostrarDerrota, mensagemAnuncio) and draws the
 * matching screens. Its buttons start coroutines that wait out the fade, credit the Tripu counter
 * in PlayerPrefs when the level was won, and then load a scene. Pausing sets Time.timeScale, which
 * also freezes every timer here because they all advance by Time.deltaTime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Fase15 : MonoBehaviour {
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
	/// Seconds since the interface became ready. It drives the intro slides, and it is reset to 0
	/// on victory so that it then times the delay before scoring.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds spent with no enemy found. A later wave or the victory needs at least 3. It resets
	/// when a tracked enemy disappears or when a later wave spawns.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since defeat. It picks the defeat slide window and then the defeat panel.
	/// </summary>
	public float tempoPerdeu;
	/// <summary>
	/// Number of waves spawned so far, from 0 to 4. The HUD shows it as levas/4, and it gates the
	/// next wave together with leva1 to leva4.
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
	/// Selects the full-width slide OnGUI draws: 1 to 5 are msg1 to msg5, 6 is missaoCompleta, 7 is
	/// msg6 (the defeat slide), and 0 draws none.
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
	/// existeInimigo latches true while inimigoPresente holds a live object tagged Inimigo. When
	/// that object is destroyed, Unity's null check on inimigoPresente succeeds and the search
	/// restarts.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;

	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// Added to once at victory: planet life, protection life and money, each multiplied by 10.
	/// </summary>
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	/// <summary>
	/// tempoVerificar paces a 0.5 s poll for an Aeronave object. tempoTolerancia counts the time
	/// since one was last found.
	/// </summary>
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;

	/// <summary>
	/// mensagemAnuncio shows the ad prompt and confirmar records acceptance. viuAnuncio ends all
	/// further offers for this run. recompensa is 1 for money and 2 for planet life.
	/// </summary>
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	public int recompensa;

	/// <summary>
	/// Frame in which Escape was last consumed. It starts at -1 because no frame count equals it.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// Reports an Escape press at most once per frame. OnGUI can run several times in one frame
	/// while GetKeyDown stays true for the whole frame. Without this guard, one press could open
	/// the menu and then pause it, or pause and then hide it, across successive passes. The first
	/// caller in a frame wins, and later calls return false.
	/// </summary>
	private bool EscapePressionado(){
		if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount){
			quadroEscape = Time.frameCount;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Resets the wave counter and sets the shared interface's selecaoEstrategia flag. Update waits
	/// for interfacePronta before anything else here runs.
	/// </summary>
	void Start(){
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	/// <summary>
	/// Nothing advances until interfacePronta is set, so the intro clock counts from that moment.
	/// </summary>
	void Update () {
		if (interfaceScript.interfacePronta) {
			Tempo();
			OferecerAnuncio();
		}
	}

	/// <summary>
	/// Runs the level script each frame in this order: intro slides, wave spawning, victory
	/// detection, one-time scoring, then defeat handling.
	/// </summary>
	void Tempo(){
		tempo+=1*Time.deltaTime;
		// Skipped after victory. tempo is reset to 0 at that point and would otherwise replay the
		// slides.
		if (!ganhou) {
			// Intro timing: slide 1 shows during 2 to 3 s, nothing during 3 to 5 s, and slides 2
			// to 5 show for one second each from 5 s. At 9 s play starts and the slide is cleared.
			if (tempo>=2 && tempo<3) msgs=1;
			if (tempo>=5 && tempo<6) msgs=2;
			if (tempo>=6 && tempo<7) msgs=3;
			if (tempo>=7 && tempo<8) msgs=4;
			if (tempo>=8 && tempo<9) msgs=5;
			if (tempo>=9 && tempo<10) { comecou = true; msgs=0;}
		}
		if (comecou) {
			tempoLevas+=1*Time.deltaTime;
			interfaceScript.interfaceBasica = true;
			// Wave clearance tracking. While no enemy is tracked, tempoSpawn grows and one object
			// tagged Inimigo is looked up each frame; if one is found, existeInimigo latches on
			// the next frame. When the tracked object is destroyed, both reset and the lookup
			// resumes, picking up any remaining enemy. A wave therefore counts as cleared only
			// once the lookup returns nothing.
			if (!existeInimigo){
				if (!inimigoPresente) {
					tempoSpawn+=1*Time.deltaTime;
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					// Victory: once the boss wave has spawned and no enemy has been found for 3 s,
					// this shows missaoCompleta, restarts tempo for the scoring delay and stops
					// play.
					if (leva4 && !ganhou && tempoSpawn>=3) { msgs=6; tempo = 0; ganhou = true; comecou = false; interfaceScript.interfaceBasica = false;}
				} else existeInimigo = true;
			} else if (!inimigoPresente){
				tempoSpawn = 0;
				existeInimigo = false;}
			// The first wave spawns as soon as play starts, with no 3 s wait.
			if (!existeInimigo && levas == 0 && !leva1){
				// Three copies at x = 1, 0 and -1, all at y = 5.3.
				Instantiate (inimigo1, new Vector2(1,5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(0,5.3f), Quaternion.identity);
				Instantiate (inimigo1, new Vector2(-1,5.3f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			// Each later wave needs the previous wave's flag, the matching levas value and 3 s
			// with no enemy found. Resetting tempoSpawn is what stops the next check in this same
			// frame from passing. Without it, spawning wave 2 sets levas to 2, and the wave 3
			// check would immediately see tempoSpawn >= 3 and spawn wave 3 too.
			if (!existeInimigo && levas == 1 && leva1 && !leva2 && tempoSpawn>=3){
				tempoSpawn = 0;
				Instantiate (inimigo2, new Vector2(1,5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(0,5.3f), Quaternion.identity);
				Instantiate (inimigo2, new Vector2(-1,5.3f), Quaternion.identity);
				leva2 = true;
				levas = 2;
			}
			if (!existeInimigo && levas == 2 && leva2 && !leva3 && tempoSpawn>=3){
				tempoSpawn = 0;
				Instantiate (inimigo3, new Vector2(1,5.3f), Quaternion.identity);
				Instantiate (inimigo3, new Vector2(0,5.3f), Quaternion.identity);
				Instantiate (inimigo3, new Vector2(-1,5.3f), Quaternion.identity);
				leva3 = true;
				levas = 3;
			}
			if (!existeInimigo && levas == 3 && leva3 && !leva4 && tempoSpawn>=3){
				tempoSpawn = 0;
				// The boss wave is a single object at x = 0.
				Instantiate (boss, new Vector2(0,5.3f), Quaternion.identity);
				leva4 = true;
				levas = 4;
			}
		}
		// Scoring runs once, 3 s after victory. Every grade branch below sets mostrarPontos, which
		// blocks a second pass.
		if (ganhou && !mostrarPontos && tempo>=3) {
			// Read before saving so the comparisons below use the stored best. GetInt yields 0
			// when the key is absent.
			pontuacaoAnterior = PlayerPrefs.GetInt ("PontosFase15");
			msgs = 0;
			// Example: planet life 80, protection life 60 and 150 money give 800 + 600 + 1500 =
			// 2900, which is a Media grade. This adds to pontuacao's starting value.
			pontuacao += planeta1Script.vida * 10;
			pontuacao += protecaoScript.vida * 10;
			pontuacao += interfaceScript.dinheiroAtual * 10;
			// Keeps the best score: written on first completion or when the stored value is
			// beaten.
			if (!PlayerPrefs.HasKey("PontosFase15")) PlayerPrefs.SetInt("PontosFase15", pontuacao);
			else if (pontuacao > pontuacaoAnterior) PlayerPrefs.SetInt("PontosFase15", pontuacao);
			// Grade thresholds: 3500 and up is Alta, 2000 to 3499 is Media, and below 2000 is
			// Baixa. Alta and Media overwrite the stored grade when this score beats the stored
			// best points. Baixa is written only if no grade exists yet.
			if (pontuacao>=3500) {
				if (!PlayerPrefs.HasKey("PontuacaoFase15")){
					PlayerPrefs.SetString ("PontuacaoFase15", "Alta");
					mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior) {
					PlayerPrefs.SetString ("PontuacaoFase15", "Alta");
					mostrarPontos = true;
				}
				else mostrarPontos = true;
			}
			if (pontuacao>=2000 && pontuacao<3500) {
				if (!PlayerPrefs.HasKey("PontuacaoFase15")){
					PlayerPrefs.SetString ("PontuacaoFase15", "Media");
					mostrarPontos = true;
				}
				else if (pontuacao > pontuacaoAnterior) {
					PlayerPrefs.SetString ("PontuacaoFase15", "Media");
					mostrarPontos = true;
				}
				else mostrarPontos = true;
			}
			if (pontuacao<2000) {
				if (!PlayerPrefs.HasKey("PontuacaoFase15")){
					PlayerPrefs.SetString ("PontuacaoFase15", "Baixa");
					mostrarPontos = true;
				}
				else mostrarPontos = true;
			}
		}
		// Defeat latches once planet life reaches zero or below, even after a victory, and stops
		// play on every frame from then on.
		if (planeta1Script.vida <=0) perdeu = true;
		if (perdeu) {
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu+=1*Time.deltaTime;
			// The defeat slide (msgs 7, drawn as msg6) shows from 3 to 6 s after defeat, and then
			// the defeat panel appears.
			if (tempoPerdeu>=3 && tempoPerdeu<6) msgs=7;
			else if (tempoPerdeu>6) {msgs = 0; mostrarDerrota = true;}
		}
	}

	/// <summary>
	/// Immediate-mode UI, which can be called several times per frame. The HUD and menu show only
	/// while play runs, and slides show while the interface is ready. The score, defeat and ad
	/// panels show whenever their own flags are set.
	/// </summary>
	void OnGUI(){
		if (interfaceScript.interfacePronta) {
			if (comecou){
				// HUD strip along the top: three backgrounds showing planet life, money and wave
				// count, all scaled to the screen. On 1920×1080 the first box starts near x = 46,
				// y = 26 (960 - 914.3, 540 - 514.3).
				GUI.DrawTexture (new Rect( Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
				GUI.DrawTexture (new Rect( Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
				GUI.DrawTexture (new Rect( Screen.width/2, Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
				GUI.DrawTexture (new Rect( Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21), iconPlaneta,ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect( Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21), interfaceScript.moeda,ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect( Screen.width/2, Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21), iconLevas,ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect( Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21), iconPlaneta,ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect( Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21), interfaceScript.moeda,ScaleMode.ScaleToFit);
				GUI.DrawTexture (new Rect( Screen.width/2, Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21), iconLevas,ScaleMode.ScaleToFit);
				GUI.Label (new Rect( Screen.width/2-Screen.width/2.1f+Screen.width/13.9f, Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21), ""+planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label (new Rect( Screen.width/2-Screen.width/4.2f+Screen.width/13.9f, Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21), ""+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label (new Rect( Screen.width/2+Screen.width/13.9f, Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21), ""+levas+"/4", interfaceScript.estiloMSG2);
				// Expanded menu in the top-right column. Backgrounds and borders are drawn first,
				// then invisible buttons over each texture for restart, pause or resume, exit and
				// hide.
				if (menuOn){
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, 0,Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, 0,1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/18,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f+Screen.height/18,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,Screen.width/12, Screen.height/18), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f+Screen.height/18,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,1, Screen.height/18), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f+Screen.height/26,Screen.width/12, 1), bordasBrncHor);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,1, Screen.height/26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, 0,Screen.width/12, Screen.height/18), jogarNovamente);
					// Restart fades out and reloads this level. Time.timeScale is restored inside
					// the coroutine.
					if (GUI.Button(new Rect(Screen.width-Screen.width/12, 0, Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG) )
					{
						fades.fadeIn = true;
						StartCoroutine("BotaoJogarNovamente");
					}
					if (!pause) {
						GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), botaoPause);
						// Pause sets Time.timeScale to 0, which halts every deltaTime-based timer
						// here. While the menu is open, Escape toggles this slot.
						if (GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG) || EscapePressionado()){
							Time.timeScale = 0;
							pause = true;
						}
					} else {
						// While paused, the same slot shows the proximaFase texture and acts as a
						// resume button.
						GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), proximaFase);
						if (GUI.Button(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.3f, Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG) || EscapePressionado()){
							Time.timeScale = 1;
							pause = false;
						}
					}
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f, Screen.width/12, Screen.height/18), sairDaFase);
					if (GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f, Screen.width/12, Screen.height/18), "", interfaceScript.estiloMSG))
					{
						fades.fadeIn = true;
						StartCoroutine("BotaoSairFase");
					}
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f, Screen.width/12, Screen.height/26), esconderMenu);
					// Escape reaches this check only if nothing earlier in the frame consumed it.
					// So with the menu open, Escape toggles pause rather than closing the menu.
					if (GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f, Screen.width/12, Screen.height/26), "", interfaceScript.estiloMSG) || EscapePressionado()) menuOn = false;
				} else {
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, 0, Screen.width/12, Screen.height/26), fundoLevas);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, 0, Screen.width/12, Screen.height/26), mostrarMenu);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, 0,1, Screen.height/26), bordasBrncVert);
					GUI.DrawTexture(new Rect(Screen.width-Screen.width/12, Screen.height/26,Screen.width/12, 1), bordasBrncHor);
					// Collapsed menu: a single button, or Escape, opens it.
					if (GUI.Button(new Rect(Screen.width-Screen.width/12, 0, Screen.width/12, Screen.height/26), "", interfaceScript.estiloMSG) || EscapePressionado()) menuOn = true;
				}
			}
			// Slides fill the full width across a middle band. msgs 7 draws msg6, the defeat
			// slide.
			if (msgs==1) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), msg1);
			if (msgs==2) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), msg2);
			if (msgs==3) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), msg3);
			if (msgs==4) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), msg4);
			if (msgs==5) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), msg5);
			if (msgs==6) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), missaoCompleta);
			if (msgs==7) GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3,Screen.width,Screen.height/2), msg6);
		} 
		// Score panel after victory. It shows a grade image using the same thresholds as Tempo,
		// the score, the reward text, and restart, exit and next-level buttons.
		if (mostrarPontos){
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3,Screen.width/2,Screen.height/3), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/3 ,Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/3 ,1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/3+Screen.height/3 ,Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+Screen.width/2, Screen.height/3 ,1, Screen.height/3), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1, Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1, Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/20+Screen.width/10-1, Screen.height/2+Screen.height/9, 1, Screen.height/25), bordasBrncVert);

			if (pontuacao>=3500) GUI.DrawTexture (new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
			if (pontuacao>=2000 && pontuacao<3500) GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
			if (pontuacao<2000) GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);
			// The reward text matches what the coroutines credit: +1 TP if Fase15Comp already
			// exists, +3 on first completion.
			if (PlayerPrefs.HasKey("Fase15Comp")){
				GUI.Label(new Rect(Screen.width/3,Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: "+pontuacao,interfaceScript.estiloMSG);
				GUI.Label(new Rect(Screen.width/3,Screen.height/2+Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +1 TP",interfaceScript.estiloMSG);
			} else if (!PlayerPrefs.HasKey("Fase15Comp")) {
				GUI.Label(new Rect(Screen.width/3,Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: "+pontuacao,interfaceScript.estiloMSG);
				GUI.Label(new Rect(Screen.width/3,Screen.height/2+Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +3 TP",interfaceScript.estiloMSG);
			}
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.5f, Screen.height/2+Screen.height/9, Screen.width/15, Screen.height/25), jogarNovamente);
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine("BotaoJogarNovamente");
			}
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/8.7f, Screen.height/2+Screen.height/9, Screen.width/15, Screen.height/25),sairDaFase);
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG) || EscapePressionado())
			{
				fades.fadeIn = true;
				StartCoroutine("BotaoSairFase");
			}
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/28, Screen.height/2+Screen.height/9, Screen.width/15, Screen.height/25),proximaFase);

			// BotaoProximaFase always credits Tripu, since its button appears only on this panel.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine("BotaoProximaFase");
			}
		}
		// Defeat panel. mostrarPontos stays false, so both buttons leave without crediting any
		// reward.
		if (mostrarDerrota){
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/5,Screen.width/2,Screen.height/5.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/4+Screen.height/5 ,Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/4+Screen.height/5 ,1, Screen.height/5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/4+Screen.height/5+Screen.height/5.5f ,Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+Screen.width/2, Screen.height/4+Screen.height/5 ,1, Screen.height/5.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.Label(new Rect(Screen.width/2-Screen.width/7.5f,Screen.height/2, Screen.width/3, Screen.height/25), "Voce perdeu!",interfaceScript.estiloMSG);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.5f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25), jogarNovamente);
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
			{
				fades.fadeIn = true;
				StartCoroutine("BotaoJogarNovamente");
			}
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/8.7f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25),sairDaFase);
			// Checks GetKeyDown directly rather than calling EscapePressionado, so it does not
			// consume the frame's Escape.
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG) || (Input.GetKeyDown(KeyCode.Escape)))
			{
				fades.fadeIn = true;
				StartCoroutine("BotaoSairFase");
			}
		}

		// Ad prompt, shown while the game is paused by OferecerAnuncio.
		if (mensagemAnuncio){
			GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f,Screen.width/2,Screen.height/4.5f), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/4+Screen.height/6.2f ,Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/4+Screen.height/6.2f ,1, Screen.height/4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4 , Screen.height/4+Screen.height/6.2f+Screen.height/4.5f ,Screen.width/2, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+Screen.width/2, Screen.height/4+Screen.height/6.2f ,1, Screen.height/4.5f), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f+Screen.height/25 ,Screen.width/10, 1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1, Screen.height/4+Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
			// The text and recompensa follow the same money test as OferecerAnuncio. Money below
			// 40 with no Aeronave for 2 s picks the 160-coin reward (1). Otherwise, meaning planet
			// life triggered the offer, it picks the planet refill (2). recompensa is rewritten on
			// every pass while the prompt shows, so the last choice shown is the one granted.
			if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) {
				GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4+Screen.height/5.3f, Screen.width/2.05f,Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 160 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}
			else {
				GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4+Screen.height/5.3f, Screen.width/2.05f,Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/5.5f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
			// Accepting resumes time, stores MostrarAd = 1 and sets confirmar. The reward itself
			// is granted later in OferecerAnuncio, once MostrarAd reads 2.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG))
			{
				Time.timeScale = 1;
				PlayerPrefs.SetInt ("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			GUI.DrawTexture(new Rect(Screen.width/2+Screen.width/8.7f, Screen.height/4+Screen.height/3.1f, Screen.width/15, Screen.height/25),sairDaFase);
			// Declining resumes time and sets viuAnuncio, which ends all offers for the rest of
			// this run.
			if (GUI.Button(new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f, Screen.width/10, Screen.height/25), "", interfaceScript.estiloMSG) || (Input.GetKeyDown(KeyCode.Escape)))
			{
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}
	
	/// <summary>
	/// Restores Time.timeScale first, because WaitForSeconds runs on scaled time and would never
	/// finish while paused. After the fade delay, a won level credits Tripu: +1 if Fase15Comp
	/// already exists, or +3 with Fase15Comp set on first completion. It then saves and loads Mundo
	/// 1. Without a win it only loads.
	/// </summary>
	IEnumerator BotaoSairFase() {
		Time.timeScale = 1;
		if (mostrarPontos) {
			if (PlayerPrefs.HasKey("Fase15Comp")) {
				yield return new WaitForSeconds(fades.tempoFade);
				// Example: a stored Tripu of 5 becomes 6 on a repeat clear, or 8 on the first
				// clear.
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save ();
				Application.LoadLevel("Mundo 1");
			} else {
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu+=3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase15Comp", "Completa");
				PlayerPrefs.Save ();
				Application.LoadLevel("Mundo 1");
			}} else {
				yield return new WaitForSeconds(fades.tempoFade);
				Application.LoadLevel ("Mundo 1");
			}
	}
	
	/// <summary>
	/// Same crediting as BotaoSairFase, but it reloads Fase 15.
	/// </summary>
	IEnumerator BotaoJogarNovamente() {
		Time.timeScale = 1;
		if (mostrarPontos) {
			if (PlayerPrefs.HasKey("Fase15Comp")) {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save ();
			Application.LoadLevel("Fase 15");
			} else {
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu+=3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase15Comp", "Completa");
				PlayerPrefs.Save ();
				Application.LoadLevel("Fase 15");
			}} else {
				yield return new WaitForSeconds(fades.tempoFade);
				Application.LoadLevel ("Fase 15");
			}
	}

	/// <summary>
	/// Credits Tripu with no mostrarPontos check, then loads Fase 16. Unlike the other two
	/// coroutines, it does not touch Time.timeScale.
	/// </summary>
	IEnumerator BotaoProximaFase() {
		if (PlayerPrefs.HasKey("Fase15Comp")) {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save ();
			Application.LoadLevel ("Fase 16");
		} else {
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu+=3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase15Comp", "Completa");
			PlayerPrefs.Save ();
			Application.LoadLevel ("Fase 16");
		}
	}

	/// <summary>
	/// Watches for trouble and offers one ad-funded rescue per run. It acts only while the level is
	/// not lost, not won and no offer has been resolved yet.
	/// </summary>
	void OferecerAnuncio(){
		if (!perdeu && !viuAnuncio && !ganhou) {
			// tempoTolerancia grows between polls and is zeroed whenever a poll finds an Aeronave
			// object. It therefore measures seconds since one was last seen, to within the 0.5 s
			// poll step.
			tempoVerificar+=1*Time.deltaTime;
			tempoTolerancia+=1*Time.deltaTime;
			if (tempoVerificar>=0.5f){
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if (naveEmCena != null){
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				else tempoVerificar = 0;
			}
			// Trigger: money below 40 with no Aeronave for at least 2 s, or planet life at 50 or
			// below. Example: with 30 money and the last Aeronave gone for 2 s, the offer appears
			// even at full planet life.
			if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50) {
				if (!confirmar){
					// Before acceptance, this pauses the game and shows the prompt. It is
					// reapplied every frame while the condition holds. Since deltaTime is 0 while
					// paused, the timers above stay frozen until a button is pressed.
					Time.timeScale = 0;
					mensagemAnuncio = true;
				} else {
					// After acceptance, this waits for MostrarAd to read 2, then clears it to 0
					// and grants the reward once. recompensa 1 adds 160 money (30 becomes 190);
					// otherwise planet life is set to 100. It is checked only while the trigger
					// condition still holds.
					if (PlayerPrefs.GetInt("MostrarAd") == 2){
						PlayerPrefs.SetInt ("MostrarAd", 0);
						if (recompensa == 1) interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 160;
						else planeta1Script.vida = 100;
						viuAnuncio = true;
					}
				}
			}
		}
	}
}
