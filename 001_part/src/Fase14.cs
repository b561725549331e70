/*
 * Runs one level: a timed intro of banners, then ten fixed enemy waves, then either a scored win
 * or a defeat once the planet's life reaches zero. Update drives two routines each frame once the
 * shared interface reports ready. Tempo advances the intro, waves, scoring and defeat.
 * OferecerAnuncio may freeze time and offer an ad reward. OnGUI only reads the flags and counters
 * those routines set (comecou, msgs, mostrarPontos, mostrarDerrota, mensagemAnuncio) to draw the
 * HUD, side menu, banners and end panels; its buttons start coroutines that wait for a fade,
 * credit "Tripu" points in PlayerPrefs and load another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase14 : MonoBehaviour {

	//Gerais-----------------------------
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
	/// Scaled-time clock that drives the intro banners; it is reset to 0 on victory and then times
	/// the delay before scoring.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds spent with no tracked enemy; each wave after the first, and the victory, waits for
	/// this to reach 3.
	/// </summary>
	public float tempoSpawn;
	/// <summary>
	/// Seconds since the defeat was detected; it picks when the defeat banner and then the defeat
	/// panel appear.
	/// </summary>
	public float tempoPerdeu;
	/// <summary>
	/// Number of waves spawned so far (0 to 10); the HUD shows it as "n/10".
	/// </summary>
	public int levas;
	/// <summary>
	/// Scratch copy of the "Tripu" PlayerPrefs value, read, increased and written back by the exit
	/// coroutines.
	/// </summary>
	public int pontosTripu;
	public Vector2 posicEsquerda;
	public Vector2 posicMeio;
	public Vector2 posicDireita;
	//Mensagens-------------------------
	public Texture msg1;
	public Texture msg2;
	public Texture msg3;
	public Texture msg4;
	public Texture msg5;
	public Texture msg6;
	/// <summary>
	/// Banner selector read by OnGUI: 1 to 5 draw msg1 to msg5, 6 draws missaoCompleta, 7 draws
	/// msg6, and 0 draws nothing.
	/// </summary>
	public int msgs;
	//Booleanos-------------------------
	public bool comecou;
	public bool pause;
	public bool menuOn;
	/// <summary>
	/// leva1 to leva10 record which waves have been spawned; each wave block needs the previous
	/// flag set and its own flag clear, so each wave spawns once and in order.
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
	/// Set once the tenth wave is cleared; it stops the intro schedule and the ad offers, and it
	/// starts scoring.
	/// </summary>
	public bool ganhou;
	public bool perdeu;
	/// <summary>
	/// Whether inimigoPresente held a live enemy on an earlier frame; together they tell a fresh
	/// search apart from watching a known enemy.
	/// </summary>
	public bool existeInimigo;
	//Inimigos--------------------------
	public GameObject inimigo1;
	public GameObject inimigo2;
	public GameObject inimigo3;
	/// <summary>
	/// A single "Inimigo"-tagged object being watched, not the whole wave; when it is destroyed
	/// Unity's null comparison turns true and a new search begins.
	/// </summary>
	public GameObject inimigoPresente;
	//Pontuacao-------------------------
	public bool mostrarPontos;
	public bool mostrarDerrota;
	/// <summary>
	/// Accumulated with +=, so it relies on starting at its serialized value; scoring runs only
	/// once because every grade branch sets mostrarPontos.
	/// </summary>
	public int pontuacao;
	/// <summary>
	/// Best score read from PlayerPrefs, used to decide whether the stored grade is replaced; it is
	/// only refreshed when a best score already exists.
	/// </summary>
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;
	//Anuncio---------------------------
	public float tempoVerificar;
	/// <summary>
	/// Approximate seconds since an "Aeronave"-tagged object was last found; it is zeroed on each
	/// successful search.
	/// </summary>
	public float tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// Shows the ad dialog; OferecerAnuncio sets it and also sets Time.timeScale to 0, and either
	/// dialog button restores the scale.
	/// </summary>
	public bool mensagemAnuncio;
	/// <summary>
	/// Once true the ad offer logic stops for the rest of the play, whether the player declined or
	/// was rewarded.
	/// </summary>
	public bool viuAnuncio;
	/// <summary>
	/// Set when the player accepts the ad; it stops the dialog from reopening and makes
	/// OferecerAnuncio wait for the stored "MostrarAd" value to become 2.
	/// </summary>
	public bool confirmar;
	/// <summary>
	/// Reward chosen while the dialog text is drawn: 1 grants 160 coins, 2 restores the planet's
	/// life to 100.
	/// </summary>
	public int recompensa;
	/// <summary>
	/// Frame number of the last menu toggle; it keeps one Escape press from being handled twice in
	/// the same frame, since OnGUI runs several times per frame and GetKeyDown stays true for that
	/// whole frame.
	/// </summary>
	private int quadroMenu = -1;
	/// <summary>
	/// Set by the first score-panel button so that only one exit coroutine starts from that panel.
	/// </summary>
	private bool saidaIniciada;

	// Use this for initialization
	void Start () {
		// Fixed spawn-point vectors and the wave counter are initialised here; the
		// strategy-selection flag on the interface is also switched on at start.
		posicEsquerda = new Vector2(-3, 5.3F);
		posicMeio = new Vector2(0, 5.3F);
		posicDireita = new Vector2(3, 5.3F);
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing advances until the interface is ready, so the intro timer starts counting only
		// from that moment.
		if (interfaceScript.interfacePronta){
			Tempo();
			OferecerAnuncio();
		}
	}
	
	/// <summary>
	/// Per-frame level logic, run in this order: intro banners, enemy tracking and wave spawning,
	/// victory scoring, then defeat. Because all timers use Time.deltaTime, they freeze while
	/// Time.timeScale is 0 (pause menu or ad dialog).
	/// </summary>
	void Tempo () {
		bool verdade = true;
		tempo += 1 * Time.deltaTime;
		if (ganhou == false){
			// Banner schedule: msgs becomes 1 at 2 s and stays 1 until 5 s, since nothing changes
			// it in between; it then steps to 2, 3, 4 and 5 once per second. In the 9 to 10 s
			// window the waves start and the banner clears.
			if ((tempo >= 2) && (tempo < 3))
				msgs = 1;
			if ((tempo >= 5) && (tempo < 6))
				msgs = 2;
			if ((tempo >= 6) && (tempo < 7))
				msgs = 3;
			if ((tempo >= 7) && (tempo < 8))
				msgs = 4;
			if ((tempo >= 8) && (tempo < 9))
				msgs = 5;
			if ((tempo >= 9) && (tempo < 10)){
				comecou = true;
				msgs = 0;
			}
		}
		// While waves run, the tracking below decides whether the field is empty, and the wave
		// blocks and the victory check use that result.
		if (comecou == true){
			tempoLevas += 1 * Time.deltaTime;
			interfaceScript.interfaceBasica = true;
			// Searching phase: no enemy is known. Each frame adds to tempoSpawn and looks for any
			// "Inimigo"-tagged object. A hit is only acted on the next frame, through the else
			// branch.
			if (existeInimigo == false){
				if (inimigoPresente == null){
					tempoSpawn += 1 * Time.deltaTime;
					inimigoPresente = GameObject.FindWithTag("Inimigo");
					// Victory: all ten waves have spawned and no tagged enemy has been found for 3
					// s. tempo is reset so that scoring waits 3 more seconds, and the HUD is
					// switched off.
					if ((leva10 == verdade) && (ganhou == false) && (tempoSpawn >= 3)){
						msgs = 6;
						tempo = 0;
						ganhou = true;
						comecou = false;
						interfaceScript.interfaceBasica = false;
					}
				}else{
					// A found enemy moves tracking into the watching phase. tempoSpawn keeps the
					// time counted up to now until that enemy dies.
					existeInimigo = true;
				}
			}else{
				// The watched enemy is gone; restart the search with a fresh 3 s delay. Others
				// from the same wave may still exist and will be found by the next search.
				if (inimigoPresente == null){
					tempoSpawn = 0;
					existeInimigo = false;
				}
			}
			// The first wave has no delay condition: it spawns on the first running frame in which
			// no enemy is tracked.
			if ((existeInimigo == false) && (levas == 0) && (leva1 == false)){
					Instantiate(inimigo1, new Vector2(1, 5.3F), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, 5.3F), Quaternion.identity);
					leva1 = true;
					levas = 1;
			}
			// Waves 2 to 10 share one pattern: the previous flag is set, levas matches, and no
			// enemy has been found for 3 s. Example: the last enemy dies, searches then find
			// nothing, and about 3 s later this block fires.
			if ((existeInimigo == false) && (levas == 1) && (leva1 == verdade) && (leva2 == false) && (tempoSpawn >= 3)){
					// Zeroing tempoSpawn before spawning also stops the next wave block from
					// firing in this same frame, because every later block needs tempoSpawn >= 3.
					tempoSpawn = 0;
					Instantiate(inimigo1, new Vector2(1, -5.3F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(0, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, -5.3F), Quaternion.identity);
					leva2 = true;
					levas = 2;
			}
			if ((existeInimigo == false) && (levas == 2) && (leva2 == verdade) && (leva3 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					// This wave adds two spawns at the left and right edges, x = ±3.2, to the
					// top/bottom trio.
					Instantiate(inimigo1, new Vector2(3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, -5.3F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(0, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 0), Quaternion.identity);
					leva3 = true;
					levas = 3;
			}
			// The later waves grow the edge columns: 7 enemies here, then 7, 9, 9, 11, 9 and 9,
			// mixing the three prefabs.
			if ((existeInimigo == false) && (levas == 3) && (leva3 == verdade) && (leva4 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo3, new Vector2(3.2F, 0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, 5.3F), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, -0.5F), Quaternion.identity);
					leva4 = true;
					levas = 4;
			}
			if ((existeInimigo == false) && (levas == 4) && (leva4 == verdade) && (leva5 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo1, new Vector2(3.2F, 0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, -5.3F), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 0.5F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(-3.2F, -0.5F), Quaternion.identity);
					leva5 = true;
					levas = 5;
			}
			if ((existeInimigo == false) && (levas == 5) && (leva5 == verdade) && (leva6 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo2, new Vector2(3.2F, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, 5.3F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(0, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, -1), Quaternion.identity);
					leva6 = true;
					levas = 6;
			}
			if ((existeInimigo == false) && (levas == 6) && (leva6 == verdade) && (leva7 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo1, new Vector2(3.2F, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, -5.3F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(0, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 0), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2F, -1), Quaternion.identity);
					leva7 = true;
					levas = 7;
			}
			if ((existeInimigo == false) && (levas == 7) && (leva7 == verdade) && (leva8 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo2, new Vector2(3.2F, 1.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, 0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -1.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, 5.3F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(0, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 1.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 0.5F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, -0.5F), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2F, -1.5F), Quaternion.identity);
					leva8 = true;
					levas = 8;
			}
			if ((existeInimigo == false) && (levas == 8) && (leva8 == verdade) && (leva9 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo1, new Vector2(3.2F, 1), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -1), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(1, -5.3F), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-1, -5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 1), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(-3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, -1), Quaternion.identity);
					leva9 = true;
					levas = 9;
			}
			// Final wave; setting leva10 and levas 10 arms the victory check above.
			if ((existeInimigo == false) && (levas == 9) && (leva9 == verdade) && (leva10 == false) && (tempoSpawn >= 3)){
					tempoSpawn = 0;
					Instantiate(inimigo3, new Vector2(3.2F, 1), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(3.2F, 0), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(3.2F, -1), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(1, 5.3F), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(0, -5.3F), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(-1, 5.3F), Quaternion.identity);
					Instantiate(inimigo1, new Vector2(-3.2F, 1), Quaternion.identity);
					Instantiate(inimigo2, new Vector2(-3.2F, 0), Quaternion.identity);
					Instantiate(inimigo3, new Vector2(-3.2F, -1), Quaternion.identity);
					leva10 = true;
					levas = 10;
			}
		}
		// Runs 3 s after victory, in a single frame. The score is ten times the sum of the
		// planet's life, the protection's life and the remaining money.
		if ((ganhou == true) && (mostrarPontos == false) && (tempo >= 3)){
			msgs = 0;
			// Example: planet 80, protection 60, money 210 gives 800 + 600 + 2100 = 3500, which is
			// graded high.
			pontuacao += planeta1Script.vida * 10;
			pontuacao += protecaoScript.vida * 10;
			pontuacao += interfaceScript.dinheiroAtual * 10;
			// "PontosFase14" keeps the best score: it is written on the first win and afterwards
			// only when the new score is higher.
			if (PlayerPrefs.HasKey("PontosFase14") == false)
				PlayerPrefs.SetInt("PontosFase14", pontuacao);
			else{
				pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase14");
				if (pontuacao > pontuacaoAnterior)
					PlayerPrefs.SetInt("PontosFase14", pontuacao);
			}
			// Grade thresholds are 3500 and above for "Alta", and 2000 up to 3499 for "Media". A
			// stored grade is replaced only when this score beats the previous best.
			if (pontuacao >= 3500){
				if (PlayerPrefs.HasKey("PontuacaoFase14") == false){
					PlayerPrefs.SetString("PontuacaoFase14", "Alta");
					mostrarPontos = true;
				}else 
				if (pontuacao > pontuacaoAnterior){
					PlayerPrefs.SetString("PontuacaoFase14", "Alta");
					mostrarPontos = true;
				}else
					mostrarPontos = true;
			}
			if ((pontuacao >= 2000) && (pontuacao < 3500)){
				if (PlayerPrefs.HasKey("PontuacaoFase14") == false){
					PlayerPrefs.SetString("PontuacaoFase14", "Media");
					mostrarPontos = true;
				}else 
				if (pontuacao > pontuacaoAnterior){
					PlayerPrefs.SetString("PontuacaoFase14", "Media");
					mostrarPontos = true;
				}else
					mostrarPontos = true;
			}
			// A low grade is written only when no grade is stored yet, so it never replaces an
			// existing grade.
			if (pontuacao < 2000){
				if (PlayerPrefs.HasKey("PontuacaoFase14") == false){
					PlayerPrefs.SetString("PontuacaoFase14", "Baixa");
					mostrarPontos = true;
				}else			
					mostrarPontos = true;
			}
		}
		// Defeat is checked every frame, independently of the win state.
		if (planeta1Script.vida <= 0)
			perdeu = true;
		// On defeat the waves and HUD stop. Between 3 and 6 s the defeat banner (msgs 7) shows,
		// and after 6 s the defeat panel replaces it.
		if (perdeu == true){
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
			if ((tempoPerdeu >= 3) && (tempoPerdeu < 6))
				msgs = 7;
			else
			if (tempoPerdeu > 6){
				msgs = 0;
				mostrarDerrota = true;
			}
		}
	}
	
	/// <summary>
	/// Immediate-mode GUI drawn every GUI event. Sizes are fractions of Screen.width and
	/// Screen.height, so the layout scales with resolution. Each button is an invisible GUI.Button
	/// placed over a texture drawn at the same rect.
	/// </summary>
	void OnGUI() {
		if (interfaceScript.interfacePronta == true){
			// The HUD and the side menu exist only while waves are running.
			if (comecou == true){
				//Desenhos da Interface Principal------------------------------------
				GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture( new Rect(Screen.width/2, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/6, Screen.height/21), iconFundos);
				GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture( new Rect(Screen.width/2, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
				GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/2.1f, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/15, Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
				GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/4.2f, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/15, Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
				GUI.DrawTexture( new Rect(Screen.width/2, Screen.height/2-Screen.height/2.1f,
				                          Screen.width/15, Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
				// The values sit about 1/13.9 of the width to the right of each panel start, past
				// the icon: planet life, current money, and waves spawned out of 10.
				GUI.Label(new Rect(Screen.width/2-Screen.width/2.1f+Screen.width/13.9f,Screen.height/2-Screen.height/2.1f, 
				                   Screen.width/6,Screen.height/21), string.Empty+planeta1Script.vida, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2-Screen.width/4.2f+Screen.width/13.9f,Screen.height/2-Screen.height/2.1f, 
				                   Screen.width/6,Screen.height/21), string.Empty+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
				GUI.Label(new Rect(Screen.width/2+Screen.width/13.9f,Screen.height/2-Screen.height/2.1f, 
				                   Screen.width/6,Screen.height/21), string.Empty+levas+"/10", interfaceScript.estiloMSG2);
				// Expanded side menu in the top-right corner, made of four stacked slots: replay,
				// pause/resume, leave level and hide menu, each framed with 1-pixel border
				// textures.
				if (menuOn == true){
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, 0,
					                          Screen.width/12,Screen.height/18), fundoLevas);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, 0,
					                          1,Screen.height/18), bordasBrncVert);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/18,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,
					                          Screen.width/12,Screen.height/18), fundoLevas);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f+Screen.height/18,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,
					                          1,Screen.height/18), bordasBrncVert);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,
					                          Screen.width/12,Screen.height/18), fundoLevas);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f+Screen.height/18,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,
					                          1,Screen.height/18), bordasBrncVert);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,
					                          Screen.width/12,Screen.height/26), fundoLevas);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f+Screen.height/26,
					                          Screen.width/12,1), bordasBrncHor);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,
					                          1,Screen.height/26), bordasBrncVert);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, 0,
					                          Screen.width/12,Screen.height/18), jogarNovamente);
					// Replay starts the fade and the reload. The coroutine restores Time.timeScale
					// first, so it also works while paused.
					if ( GUI.Button(new Rect(Screen.width-Screen.width/12, 0, 
					                         Screen.width/12, Screen.height/18),string.Empty, interfaceScript.estiloMSG )){
						fades.fadeIn = true;
						StartCoroutine(BotaoJogarNovamente());
					}
					if (pause == false){
						GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,
						                          Screen.width/12,Screen.height/18), botaoPause);
						// The pause button, or Escape on a frame other than the one that opened
						// the menu, freezes time. Recording the frame here also blocks the same
						// press from toggling again in a later GUI event of this frame.
						if ((GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f, 
						                         Screen.width/12, Screen.height/18),string.Empty, interfaceScript.estiloMSG )) || ((Input.GetKeyDown(KeyCode.Escape)) && (Time.frameCount != quadroMenu))){
							Time.timeScale = 0;
							pause = true;
							quadroMenu = Time.frameCount;
						}
					}else{
						// While paused, the slot shows the proximaFase texture and acts as resume,
						// restoring the time scale to 1.
						GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f,
						                          Screen.width/12,Screen.height/18), proximaFase);
						if ((GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.3f, 
						                         Screen.width/12, Screen.height/18),string.Empty, interfaceScript.estiloMSG )) || ((Input.GetKeyDown(KeyCode.Escape)) && (Time.frameCount != quadroMenu))){
							Time.timeScale = 1;
							pause = false;
							quadroMenu = Time.frameCount;
						}
					}
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f,
					                          Screen.width/12,Screen.height/18), sairDaFase);
					// Leaving the level fades out and loads the world scene through BotaoSairFase.
					if ((GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/2.7f, 
					                         Screen.width/12, Screen.height/18),string.Empty, interfaceScript.estiloMSG)) || ((Input.GetKeyDown(KeyCode.Escape)) && (Time.frameCount != quadroMenu))){
						fades.fadeIn = true;
						StartCoroutine(BotaoSairFase());
					}
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f,
					                          Screen.width/12,Screen.height/26), esconderMenu);
					// The hide slot collapses the menu back to the small corner tab.
					if ((GUI.Button(new Rect(Screen.width-Screen.width/12, Screen.height/2-Screen.height/3.27f, 
					                         Screen.width/12, Screen.height/26),string.Empty, interfaceScript.estiloMSG)) || ((Input.GetKeyDown(KeyCode.Escape)) && (Time.frameCount != quadroMenu)))
						menuOn = false;
				}else{
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, 0,
					                          Screen.width/12,Screen.height/26), fundoLevas);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, 0,
					                          Screen.width/12,Screen.height/26), mostrarMenu);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, 0,
					                          1,Screen.height/26), bordasBrncVert);
					GUI.DrawTexture( new Rect(Screen.width-Screen.width/12, Screen.height/26,
					                          Screen.width/12,1), bordasBrncHor);
					// Collapsed tab: a click or Escape opens the menu and records the frame, so
					// the same Escape press is ignored by the expanded menu's checks in this
					// frame.
					if ((GUI.Button(new Rect(Screen.width-Screen.width/12, 0, 
					                         Screen.width/12, Screen.height/26),string.Empty, interfaceScript.estiloMSG )) || (Input.GetKeyDown(KeyCode.Escape))){
						menuOn = true;
						quadroMenu = Time.frameCount;
					}
				}
			}
			//Mensagens--------------------------------------------------------
			if (msgs == 1)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), msg1);
			if (msgs == 2)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), msg2);
			if (msgs == 3)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), msg3);
			if (msgs == 4)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), msg4);
			if (msgs == 5)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), msg5);
			if (msgs == 6)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), missaoCompleta);
			// Banner 7 is the defeat message and uses the msg6 texture; banner 6 uses
			// missaoCompleta.
			if (msgs == 7)
				GUI.DrawTexture( new Rect(0, Screen.height/2-Screen.height/3,
				                          Screen.width,Screen.height/2), msg6);
		}//Fim de if interfacePronta
		// The score panel is drawn outside the interfacePronta block, after victory scoring. It
		// holds three framed button slots: replay on the left, next level in the middle and leave
		// on the right.
		if (mostrarPontos == true){
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/3,
			                          Screen.width/2,Screen.height/3), fundoLevas);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/3,
			                          Screen.width/2,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/3,
			                          1,Screen.height/3), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/3+Screen.height/3,
			                          Screen.width/2,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/4+Screen.width/2, Screen.height/3,
			                          1,Screen.height/3), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/2+Screen.height/9+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1, Screen.height/2+Screen.height/9,
			                          1,Screen.height/25), bordasBrncVert);	

			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/2+Screen.height/9+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1, Screen.height/2+Screen.height/9,
			                          1,Screen.height/25), bordasBrncVert);	

			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/20, Screen.height/2+Screen.height/9+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/20+Screen.width/10-1, Screen.height/2+Screen.height/9,
			                          1,Screen.height/25), bordasBrncVert);	

			// Same thresholds as the stored grade: 3500 and above high, 2000 to 3499 medium, below
			// 2000 low.
			if (pontuacao >= 3500)
				GUI.DrawTexture( new Rect(Screen.width/4,Screen.height/8,
				                          Screen.width/2,Screen.height/3), pontuacaoAlta);
			if ((pontuacao >= 2000) && (pontuacao < 3500))
				GUI.DrawTexture( new Rect(Screen.width/4,Screen.height/8,
				                          Screen.width/2,Screen.height/3), pontuacaoMedia);
			if (pontuacao < 2000)
				GUI.DrawTexture( new Rect(Screen.width/4,Screen.height/8,
				                          Screen.width/2,Screen.height/3), pontuacaoBaixa);

			GUI.Label(new Rect(Screen.width/3, Screen.height/2,
			                   Screen.width/3,Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
			// The reward text matches what the coroutines grant: +3 "Tripu" on the first
			// completion (no "Fase14Comp" key yet), +1 afterwards.
			if (PlayerPrefs.HasKey("Fase14Comp"))
				GUI.Label(new Rect(Screen.width/3, Screen.height/2+Screen.height/30,
				                   Screen.width/3,Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			else
				GUI.Label(new Rect(Screen.width/3, Screen.height/2+Screen.height/30,
				                   Screen.width/3,Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);

			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5.5f, Screen.height/2+Screen.height/9,
			                          Screen.width/15,Screen.height/25), jogarNovamente);
			// The saidaIniciada check comes first, so after any choice the other buttons are not
			// even created; this prevents a second coroutine from awarding points twice.
			if ((saidaIniciada == false) && GUI.Button(new Rect(Screen.width/2-Screen.width/5,Screen.height/2+Screen.height/9, 
			                        Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ) ){
				saidaIniciada = true;
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/8.7f, Screen.height/2+Screen.height/9,
			                          Screen.width/15,Screen.height/25), sairDaFase);
			// Escape also leaves through this panel, but only while no exit is in progress.
			if (((GUI.Button(new Rect(Screen.width/2+Screen.width/10,Screen.height/2+Screen.height/9, 
			                         Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ))  || (Input.GetKeyDown(KeyCode.Escape))) && (saidaIniciada == false)){
				saidaIniciada = true;
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/28, Screen.height/2+Screen.height/9,
			                          Screen.width/15,Screen.height/25), proximaFase);
			if ((saidaIniciada == false) && GUI.Button(new Rect(Screen.width/2-Screen.width/20,Screen.height/2+Screen.height/9, 
			                        Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ) ){
				saidaIniciada = true;
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
		}
		// Defeat panel with replay and leave. Since mostrarPontos is false here, the coroutines
		// grant no points.
		if (mostrarDerrota == true){
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/5,
			                          Screen.width/2, Screen.height/5.5f), fundoLevas);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/5,
			                          Screen.width/2,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/5,
			                          1,Screen.height/5.5f), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/5+Screen.height/5.5f,
			                          Screen.width/2,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/4+Screen.width/2, Screen.height/4+Screen.height/5,
			                          1,Screen.height/5.5f), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	

			GUI.Label(new Rect(Screen.width/2-Screen.width/7.5f, Screen.height/2,
			                   Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5.5f, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/15,Screen.height/25), jogarNovamente);
			// Replay from the defeat panel reloads this level after the fade.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5,Screen.height/4+Screen.height/3.1f, 
			                        Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ) ){
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/8.7f, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/15,Screen.height/25), sairDaFase);
			if ((GUI.Button(new Rect(Screen.width/2+Screen.width/10,Screen.height/4+Screen.height/3.1f, 
			                         Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ))  || (Input.GetKeyDown(KeyCode.Escape))){
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		// Ad dialog, shown while time is frozen. It offers either coins or a revived planet,
		// chosen by the same money condition that OferecerAnuncio used to open it.
		if (mensagemAnuncio == true){
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f,
			                          Screen.width/2, Screen.height/4.5f), fundoLevas);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f,
			                          Screen.width/2,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f,
			                          1,Screen.height/4.5f), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/4, Screen.height/4+Screen.height/6.2f+Screen.height/4.5f,
			                          Screen.width/2,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/4+Screen.width/2, Screen.height/4+Screen.height/6.2f,
			                          1,Screen.height/4.5f), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5, Screen.height/4+Screen.height/3.1f+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5+Screen.width/10-1, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10, Screen.height/4+Screen.height/3.1f+Screen.height/25,
			                          Screen.width/10,1), bordasBrncHor);	
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/10+Screen.width/10-1, Screen.height/4+Screen.height/3.1f,
			                          1,Screen.height/25), bordasBrncVert);	
			// Money below 40 with no aircraft found for 2 s selects the coin reward. Otherwise the
			// prompt must have come from low planet life, so the revive reward is selected.
			if ((interfaceScript.dinheiroAtual < 40) && (tempoTolerancia >= 2)){
				GUI.Label(new Rect(Screen.width/3.9f,Screen.height/4+Screen.height/5.3f,Screen.width/2.05f,Screen.height/9.5f),
				          "Voce nao tem mais tropas! Veja um anuncio para conseguir 160 moedas.", interfaceScript.estiloUI);
				recompensa = 1;
			}else{
				GUI.Label(new Rect(Screen.width/3.9f,Screen.height/4+Screen.height/5.3f,Screen.width/2.05f,Screen.height/9.5f),
				          "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
				recompensa = 2;
			}
			GUI.DrawTexture( new Rect(Screen.width/2-Screen.width/5.5f, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/15,Screen.height/25), proximaFase);
			// Accept: resumes time, stores "MostrarAd" = 1 and sets confirmar. OferecerAnuncio
			// then grants the reward once that stored value reads 2.
			if (GUI.Button(new Rect(Screen.width/2-Screen.width/5,Screen.height/4+Screen.height/3.1f, 
			                        Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ) ){
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				confirmar = true;
				mensagemAnuncio = false;
			}
			GUI.DrawTexture( new Rect(Screen.width/2+Screen.width/8.7f, Screen.height/4+Screen.height/3.1f,
			                          Screen.width/15,Screen.height/25), sairDaFase);
			// Decline (button or Escape): resumes time and sets viuAnuncio, which ends all further
			// offers in this play.
			if ((GUI.Button(new Rect(Screen.width/2+Screen.width/10,Screen.height/4+Screen.height/3.1f, 
			                         Screen.width/10, Screen.height/25),string.Empty, interfaceScript.estiloMSG ))  || (Input.GetKeyDown(KeyCode.Escape))){
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
		}
	}//FIM de OnGUI
	
	/// <summary>
	/// Leaves to the "Mundo 1" scene after waiting fades.tempoFade seconds. After a win it first
	/// credits "Tripu": +3 and the "Fase14Comp" mark on the first completion, +1 on later ones,
	/// then saves PlayerPrefs.
	/// </summary>
	IEnumerator BotaoSairFase () {
		if (mostrarPontos == true)
			if (PlayerPrefs.HasKey("Fase14Comp")){
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}else{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase14Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Mundo 1");
			}
		else{
			// Without a win the game may be paused. WaitForSeconds counts scaled time, so the time
			// scale must be restored before waiting or the wait would not end.
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}
	/// <summary>
	/// Same award and wait rules as BotaoSairFase, but it reloads "Fase 14" to replay the level.
	/// </summary>
	IEnumerator BotaoJogarNovamente () {
		if (mostrarPontos == true)
			if (PlayerPrefs.HasKey("Fase14Comp")){
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 14");
			}else{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase14Comp", "Completa");
				PlayerPrefs.Save();
				Application.LoadLevel("Fase 14");
			}
		else{
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 14");
		}
	}
	/// <summary>
	/// Reachable only from the score panel, so it always awards points (+3 first time, +1 after)
	/// before loading "Fase 15".
	/// </summary>
	IEnumerator BotaoProximaFase () {
		if (PlayerPrefs.HasKey("Fase14Comp")){
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu++;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 15");
		}else{
			yield return new WaitForSeconds(fades.tempoFade);
			pontosTripu = PlayerPrefs.GetInt("Tripu");
			pontosTripu += 3;
			PlayerPrefs.SetInt("Tripu", pontosTripu);
			PlayerPrefs.SetString("Fase14Comp", "Completa");
			PlayerPrefs.Save();
			Application.LoadLevel("Fase 15");
		}
	}
	
	/// <summary>
	/// Watches for trouble during play: money below 40 with no aircraft found for 2 s, or planet
	/// life at 50 or less. Either one freezes time and opens the ad dialog, and after an accepted
	/// ad it applies the reward once.
	/// </summary>
	void OferecerAnuncio () {
		// No offers after a win or a loss, or once an ad has been declined or rewarded.
		if ((perdeu == false) && (viuAnuncio == false) && (ganhou == false)){
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			// About every 0.5 s, look for an "Aeronave"-tagged object. Finding one zeroes
			// tempoTolerancia, so the low-money trigger needs 2 s in a row with none found.
			if (tempoVerificar >= 0.5f){
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if (naveEmCena != null){
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}else
					tempoVerificar = 0;
			}
			// This is re-checked every frame. Before acceptance it keeps the dialog open and time
			// frozen; after acceptance it only polls the stored "MostrarAd" value.
			if (((interfaceScript.dinheiroAtual < 40) && (tempoTolerancia >= 2)) || 
			    (planeta1Script.vida <= 50))
				if (confirmar == false){
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}else 
					if (PlayerPrefs.GetInt("MostrarAd") == 2){
						// Resetting "MostrarAd" to 0 and setting viuAnuncio makes the reward apply
						// only once.
						PlayerPrefs.SetInt("MostrarAd", 0);
						// The reward follows the choice made when the dialog was drawn: 160 coins
						// for 1, otherwise the planet's life is set to 100.
						if (recompensa == 1)
							interfaceScript.dinheiroAtual += 160;
						else
							planeta1Script.vida = 100;
						viuAnuncio = true;
					}
		}
	}
}
