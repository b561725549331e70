/*
 * Runs one level scene: an intro message sequence, four enemy waves with a boss last, a pause
 * menu, an optional rewarded-ad offer, and the win or loss screens that save score and progress to
 * PlayerPrefs. Update drives the Tempo and OferecerAnuncio timers only once the shared interface
 * reports it is ready. OnGUI reads the flags they set (comecou, msgs, mostrarPontos,
 * mostrarDerrota, mensagemAnuncio) to choose what to draw. Buttons start one of three coroutines
 * that wait out the fade, credit the crew reward and load the next scene; the saindo flag lets
 * only the first one proceed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Fase20 : MonoBehaviour {

	/// <summary>
	/// Shared with the rest of the level: interfacePronta gates all logic and drawing here,
	/// interfaceBasica is switched on only while waves are running, and dinheiroAtual is read for
	/// score and ad checks and raised as an ad reward.
	/// </summary>
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// Its vida drives the loss check, feeds the score, triggers the ad offer at 50 or below, and
	/// is set back to 100 by the planet reward.
	/// </summary>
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
	/// Seconds counted by Tempo; it times the intro messages, then is reset to 0 on victory so the
	/// score panel appears 3 seconds later.
	/// </summary>
	public float tempo;
	public float tempoLevas;
	/// <summary>
	/// Seconds spent with no tagged enemy tracked; every wave after the first and the victory
	/// itself need it to reach 3.
	/// </summary>
	public float tempoSpawn;
	public float tempoPerdeu;
	/// <summary>
	/// Number of waves spawned so far, 0 to 4, also shown in the HUD as "levas/4".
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
	/// Selects the full-width message OnGUI draws: 1 to 5 intro textures, 6 mission complete, 7 the
	/// loss texture msg6, and 0 for none.
	/// </summary>
	public int msgs;
	public bool comecou;
	public bool pause;
	public bool menuOn;

	public GameObject inimigo1;
	public GameObject inimigo2;
	public GameObject inimigo3;
	public GameObject boss;
	/// <summary>
	/// Each flag is set when its wave is instantiated so that wave's block cannot run again; leva4
	/// marks the boss wave.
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
	/// existeInimigo is true while inimigoPresente holds a live object tagged "Inimigo"; Unity's
	/// destroyed-object comparison makes the tracked reference test false once it dies.
	/// </summary>
	public bool existeInimigo;
	public GameObject inimigoPresente;
	public bool mostrarPontos;
	public bool mostrarDerrota;
	public int pontuacao;
	public int pontuacaoAnterior;
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;

	/// <summary>
	/// tempoVerificar paces the aircraft search to every half second; tempoTolerancia grows until
	/// an object tagged "Aeronave" is found, so it measures time without one.
	/// </summary>
	public float tempoVerificar;
	public float tempoTolerancia;
	public GameObject naveEmCena;

	/// <summary>
	/// mensagemAnuncio shows the ad panel, viuAnuncio ends all further offers, confirmar means the
	/// player accepted and the reward is pending, and recompensa picks 1 for money or 2 for the
	/// planet.
	/// </summary>
	public bool mensagemAnuncio;
	public bool viuAnuncio;
	public bool confirmar;
	public int recompensa;
	/// <summary>
	/// Set by the first exit coroutine to run, so repeated clicks or Escape presses across OnGUI
	/// passes cannot credit the reward or load a scene twice.
	/// </summary>
	private bool saindo;

	// Use this for initialization
	public virtual void  Start () {
	// The wave counter starts at zero, so the first wave block in Tempo can fire.
	levas = 0;
	interfaceScript.selecaoEstrategia = true;
	}
	
	// Update is called once per frame
	public virtual void  Update () {
	// Both methods use Time.deltaTime, so while Time.timeScale is 0 (paused, or ad panel open) all
	// their timers stand still.
	if(interfaceScript.interfacePronta) {
	Tempo();
	OferecerAnuncio();
	}
	}
	
	public virtual void  Tempo (){

	// Never changes from true, so comparisons such as leva4 == verificarBoss only test that the
	// flag is set.
	bool verificarBoss = true;

tempo = tempo + ((float)(1)) * Time.deltaTime;

// Intro schedule while not yet won, in seconds of tempo: message 1 shows from 2 to 5 because
// nothing clears it at 3, then 2, 3, 4 and 5 each last one second, and at 9 play begins with the
// message cleared.
if (ganhou == false){

if(tempo >= 2 && tempo < 3)
	msgs = 1;
if(tempo >= 5 && tempo < 6)
	msgs = 2;
if(tempo >= 6 && tempo < 7)
	msgs = 3;
if(tempo >= 7 && tempo < 8)
	msgs = 4;
if(tempo >= 8 && tempo < 9)
	msgs = 5;
if(tempo >= 9 && tempo < 10) {
comecou = true;
msgs = 0;
}
}
if(comecou == true) {
// Turns the shared basic interface on every frame of play; victory and loss turn it off again.
interfaceScript.interfaceBasica = true;
tempoLevas = tempoLevas + ((float)(1)) * Time.deltaTime;

//Tempo Spawn
if (existeInimigo == false){
// Searching only while no enemy is tracked: time piles up in tempoSpawn, and a find this frame is
// confirmed as existeInimigo on the next frame.
if (!inimigoPresente){
	tempoSpawn = tempoSpawn + ((float)(1)) * Time.deltaTime;
	inimigoPresente = GameObject.FindWithTag("Inimigo");
// Victory needs the boss wave already spawned and 3 seconds with no tagged enemy found; tempo is
// reset so it can time the delay before scoring.
if(leva4 == verificarBoss && ganhou == false && tempoSpawn >= 3){
msgs = 6;
tempo = 0;
ganhou = true;
comecou = false;
interfaceScript.interfaceBasica = false;
}
} else {
	existeInimigo = true;
}
} else {
	// When the tracked enemy is gone, the timer restarts and the search resumes; any other tagged
	// enemy still alive is found again next frame, so the 3-second gap only counts once every
	// enemy is gone.
	if (!inimigoPresente){
		tempoSpawn = 0;
		existeInimigo = false;
}
}

// The first wave needs no wait and spawns on the first frame of play: three inimigo1 in a row at y
// 5.3, x from -1 to 1.
if(existeInimigo == false && levas == 0 && leva1 == false) {
	Instantiate(inimigo1, new Vector2(1f, 5.3f), Quaternion.identity);
	Instantiate(inimigo1, new Vector2(0f, 5.3f), Quaternion.identity);
	Instantiate(inimigo1, new Vector2(-1f, 5.3f), Quaternion.identity);
	leva1 = true;
	levas = 1;
}
// Each later wave requires the previous one spawned, no enemy tracked, and 3 seconds of
// tempoSpawn, which it resets so the next wave waits its own 3 seconds.
if(existeInimigo == false && levas == 1 && leva1 == verificarBoss && leva2 == false && tempoSpawn >= 3){
	tempoSpawn = 0;
	Instantiate(inimigo2, new Vector2(1f, 5.3f), Quaternion.identity);
	Instantiate(inimigo2, new Vector2(0f, 5.3f), Quaternion.identity);
	Instantiate(inimigo2, new Vector2(-1f, 5.3f), Quaternion.identity);
	leva2 = true;
	levas = 2;
}
if(existeInimigo == false && levas == 2 && leva2 == verificarBoss && leva3 == false && tempoSpawn >= 3){
	tempoSpawn = 0;
	Instantiate(inimigo3, new Vector2(1f, 5.3f), Quaternion.identity);
	Instantiate(inimigo3, new Vector2(0f, 5.3f), Quaternion.identity);
	Instantiate(inimigo3, new Vector2(-1f, 5.3f), Quaternion.identity);
	leva3 = true;
	levas = 3;
}
// The fourth wave is a single boss at the centre; once leva4 is set the win check at the top of
// this block can fire.
if(existeInimigo == false && levas == 3 && leva3 == verificarBoss && leva4 == false && tempoSpawn >= 3){
	tempoSpawn = 0;
	Instantiate(boss, new Vector2(0f, 5.3f), Quaternion.identity);
	leva4 = true;
	levas = 4;
}
}

// Runs once, 3 seconds after victory, because every branch below sets mostrarPontos.
if(ganhou == true && mostrarPontos == false && tempo >= 3) {

// GetInt returns 0 when the key is absent, so a first clear compares against 0.
pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase20");
msgs = 0;
// The score is added to whatever pontuacao holds: for example, planet vida 100, protection vida 80
// and 150 money give 1000 + 800 + 1500 = 3300.
pontuacao = pontuacao + (planeta1Script.vida * 10);
pontuacao = pontuacao + (protecaoScript.vida * 10);
pontuacao = pontuacao + (interfaceScript.dinheiroAtual * 10);

// The best score is stored only if none exists yet or this one is higher.
if (!PlayerPrefs.HasKey("PontosFase20")){
PlayerPrefs.SetInt("PontosFase20", pontuacao);
} else {
	if(pontuacao > pontuacaoAnterior) {
	PlayerPrefs.SetInt("PontosFase20", pontuacao);
	}
}

// Tiers: 3500 and up is "Alta", 2000 to 3499 is "Media", below 2000 is "Baixa"; the first two
// overwrite the stored tier only when this score beats the previous best.
if(pontuacao >= 3500) {
	if (!PlayerPrefs.HasKey("PontuacaoFase20")){
	PlayerPrefs.SetString("PontuacaoFase20", "Alta");
	mostrarPontos = true;
	} else {
    if(pontuacao > pontuacaoAnterior) {
    PlayerPrefs.SetString("PontuacaoFase20", "Alta");
	mostrarPontos = true;
   } else
	mostrarPontos = true;
 }
}
if(pontuacao >= 2000 && pontuacao < 3500) {
	if (!PlayerPrefs.HasKey("PontuacaoFase20")){
	PlayerPrefs.SetString("PontuacaoFase20", "Media");
	mostrarPontos = true;
	} else {
	if(pontuacao > pontuacaoAnterior) {
	PlayerPrefs.SetString("PontuacaoFase20", "Media");
	mostrarPontos = true;
	} else
	mostrarPontos = true;
	}
}
// A low result writes "Baixa" only when no tier has been stored yet, so it never replaces an
// existing tier.
if(pontuacao < 2000) {
	if (!PlayerPrefs.HasKey("PontuacaoFase20")){
	PlayerPrefs.SetString("PontuacaoFase20", "Baixa");
	mostrarPontos = true;
	} else
	mostrarPontos = true;
	}
}

// A planet at zero or below ends the run; this is checked every frame, even after victory.
if (planeta1Script.vida <= 0)
	perdeu = true;

if (perdeu == true){
comecou = false;
interfaceScript.interfaceBasica = false;
// Loss timing: the loss message shows from 3 to 6 seconds, then the defeat panel replaces it.
tempoPerdeu = tempoPerdeu + ((float)(1)) * Time.deltaTime;
if(tempoPerdeu >= 3 && tempoPerdeu < 6)
	msgs = 7;
else if(tempoPerdeu > 6) {
msgs = 0;
mostrarDerrota = true;
}
}
	}

	public virtual void  OnGUI (){

if(interfaceScript.interfacePronta) {
		if(comecou == true) {



			// HUD boxes across the top for planet life, money and wave count, each Screen.width/6
			// wide and Screen.height/21 tall.
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), iconFundos);
			GUI.DrawTexture(new Rect((Screen.width/2),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), iconFundos);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect((Screen.width/2),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21), iconLevas, ScaleMode.ScaleToFit);

			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21), iconPlaneta, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21), interfaceScript.moeda, ScaleMode.ScaleToFit);
			GUI.DrawTexture(new Rect((Screen.width/2),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21), iconLevas, ScaleMode.ScaleToFit);
			// Values are offset by Screen.width/13.9 so they sit just right of their icons.
			GUI.Label(new Rect(Screen.width/2-(Screen.width/2.1f)+Screen.width/13.9f,Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), string.Empty+planeta1Script.vida, interfaceScript.estiloMSG2);
			GUI.Label(new Rect(Screen.width/2-(Screen.width/4.2f)+Screen.width/13.9f,Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), string.Empty+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
			GUI.Label(new Rect((Screen.width/2)+(Screen.width/13.9f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), string.Empty+levas +"/4", interfaceScript.estiloMSG2);

			//MENU
			if (menuOn == true){
			// Open menu: a column of four framed buttons at the right edge for restart,
			// pause/resume, leave and hide, with one-pixel border textures around each.
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/18), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,1,Screen.height/18), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/18,Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f)+(Screen.height/18),Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),1,Screen.height/18), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,Screen.height/18), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f)+(Screen.height/18),Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),1,Screen.height/18), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,Screen.height/26), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f)+(Screen.height/26),Screen.width/12,1), bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),1,Screen.height/26), bordasBrncVert);


			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/18), jogarNovamente);
			// Restores normal time before the fade, since the coroutine's WaitForSeconds would
			// never finish while paused.
			if (GUI.Button(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/18), string.Empty, interfaceScript.estiloMSG)) {
			Time.timeScale = 1;
			fades.fadeIn = true;
			StartCoroutine(BotaoJogarNovamente());
			}
			// Pause and resume share a slot: while paused the proximaFase texture marks the resume
			// button, and Escape toggles it too.
			if(pause == false) {
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18), botaoPause);
			if (GUI.Button(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()) {
			Time.timeScale = 0;
			pause = true;
			}
			} else {
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18), proximaFase);
			if (GUI.Button(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18), string.Empty, interfaceScript.estiloMSG) || EscapePressionado()) {
			Time.timeScale = 1;
			pause = false;
			}
			}
			// Leave returns to the world scene through the same fade and reward path as the
			// victory panel.
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,Screen.height/18), sairDaFase);
			if (GUI.Button(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,Screen.height/18), string.Empty, interfaceScript.estiloMSG)) {
			Time.timeScale = 1;
			fades.fadeIn = true;
			StartCoroutine(BotaoSairFase());
			}
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,Screen.height/26), esconderMenu);
			if (GUI.Button(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,Screen.height/26), string.Empty, interfaceScript.estiloMSG)) {
			menuOn = false;
			}
			} else {
			// Collapsed menu: only a show button in the top-right corner, opened by a click or
			// Escape.
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/26), fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/26), mostrarMenu);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,1,Screen.height/26), bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/26,Screen.width/12,1), bordasBrncHor);
			// Because EscapePressionado reports a press only once per frame, the Escape that opens
			// the menu cannot also pause on a later OnGUI pass of the same frame.
			if (GUI.Button(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/26), string.Empty, interfaceScript.estiloMSG)|| EscapePressionado()) {
			menuOn = true;
			}

			}

		}


			//msgs inicio
		if(msgs == 1)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg1);
		if(msgs == 2)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg2);
		if(msgs == 3)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg3);
		if(msgs == 4)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg4);
		if(msgs == 5)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg5);
		if(msgs == 6)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), missaoCompleta);
		// Message 7 uses the msg6 texture, the loss message set by Tempo.
		if(msgs == 7)
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg6);
		// msgs fim
		
		}
		// The result panels sit outside the interfacePronta check and depend only on their own
		// flags.
		if(mostrarPontos == true) {
   		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3,Screen.width/2,Screen.height/3), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3,Screen.width/2,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3,1,Screen.height/3), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3+(Screen.height/3),Screen.width/2,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/4+(Screen.width/2),Screen.height/3,1,Screen.height/3), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+(Screen.height/9),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+(Screen.height/9),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+(Screen.height/9)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5)+(Screen.width/10)-1,Screen.height/2+(Screen.height/9),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+(Screen.height/9),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+(Screen.height/9),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+(Screen.height/9)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10)+(Screen.width/10)-1,Screen.height/2+(Screen.height/9),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+(Screen.height/9),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+(Screen.height/9),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+(Screen.height/9)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20)+(Screen.width/10)-1,Screen.height/2+(Screen.height/9),1,Screen.height/25), bordasBrncVert);


		// The tier banner uses the same thresholds as the saved tier: 3500 and 2000.
		if(pontuacao >= 3500)
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/3), pontuacaoAlta);
		if(pontuacao >= 2000 && pontuacao < 3500)
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/3), pontuacaoMedia);
		if(pontuacao < 2000)
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/3), pontuacaoBaixa);

		// The label promises +1 when the level was cleared before and +3 on a first clear, the
		// amounts the exit coroutines add to "Tripu".
		if (PlayerPrefs.HasKey("Fase20Comp")) {
		GUI.Label(new Rect(Screen.width/3,Screen.height/2,Screen.width/3,Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
		GUI.Label(new Rect(Screen.width/3,Screen.height/2+(Screen.height/30),Screen.width/3,Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
		} else {
		GUI.Label(new Rect(Screen.width/3,Screen.height/2,Screen.width/3,Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
		GUI.Label(new Rect(Screen.width/3,Screen.height/2+(Screen.height/30),Screen.width/3,Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
		}
		//Jogar novamente
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5.5f),Screen.height/2+(Screen.height/9),Screen.width/15,Screen.height/25), jogarNovamente);
			// Each icon texture is narrower, width/15, than its invisible button, width/10, which
			// covers the framed slot drawn above.
			if (GUI.Button(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+(Screen.height/9),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoJogarNovamente());
			}
		//Sair da fase
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/8.7f),Screen.height/2+(Screen.height/9),Screen.width/15,Screen.height/25), sairDaFase);
        	// Escape here uses Input directly and may fire on several OnGUI passes in one frame;
        	// the saindo check in the coroutine keeps the exit to one.
        	if (GUI.Button(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+(Screen.height/9),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoSairFase());
			}
		//Proxima fase
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/28),Screen.height/2+(Screen.height/9),Screen.width/15,Screen.height/25), proximaFase);
			// Next level is offered only on the victory panel, which is why BotaoProximaFase
			// credits the reward without checking mostrarPontos.
			if (GUI.Button(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+(Screen.height/9),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoProximaFase());
			}
		}
		// The defeat panel offers only restart and leave; with mostrarPontos false those
		// coroutines grant no reward.
		if(mostrarDerrota == true) {
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/5),Screen.width/2,Screen.height/5.5f), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/5),Screen.width/2,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/5),1,Screen.height/5.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/5)+(Screen.height/5.5f),Screen.width/2,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/4+(Screen.width/2),Screen.height/4+(Screen.height/5),1,Screen.height/5.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5)+(Screen.width/10)-1,Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10)+(Screen.width/10)-1,Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);


	GUI.Label(new Rect(Screen.width/2-(Screen.width/7.5f),Screen.height/2,Screen.width/3,Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
	//Jogar novamente
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5.5f),Screen.height/4+(Screen.height/3.1f),Screen.width/15,Screen.height/25), jogarNovamente);
		if (GUI.Button(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoJogarNovamente());
			}
		//Sair da fase
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/8.7f),Screen.height/4+(Screen.height/3.1f),Screen.width/15,Screen.height/25), sairDaFase);
        	if (GUI.Button(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) {
			fades.fadeIn = true;
			StartCoroutine(BotaoSairFase());
			}
		}

		// The ad panel is drawn while Tempo and OferecerAnuncio are frozen by Time.timeScale 0.
		if(mensagemAnuncio == true) {
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/6.2f),Screen.width/2,Screen.height/4.5f), fundoLevas);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/6.2f),Screen.width/2,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/6.2f),1,Screen.height/4.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+(Screen.height/6.2f)+(Screen.height/4.5f),Screen.width/2,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/4+(Screen.width/2),Screen.height/4+(Screen.height/6.2f),1,Screen.height/4.5f), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5)+(Screen.width/10)-1,Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f)+(Screen.height/25),Screen.width/10,1), bordasBrncHor);
		GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10)+(Screen.width/10)-1,Screen.height/4+(Screen.height/3.1f),1,Screen.height/25), bordasBrncVert);


		// The text and recompensa follow the same money test OferecerAnuncio uses: under 40 money
		// with no aircraft for 2 seconds means money, anything else means the planet.
		if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) {
			GUI.Label(new Rect(Screen.width/3.9f,Screen.height/4+(Screen.height/5.3f),Screen.width/2.05f,Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
			recompensa = 1;
		}else {
			GUI.Label(new Rect(Screen.width/3.9f,Screen.height/4+(Screen.height/5.3f),Screen.width/2.05f,Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
			recompensa = 2;
		}

		
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5.5f),Screen.height/4+(Screen.height/3.1f),Screen.width/15,Screen.height/25), proximaFase);
			// Accepting sets "MostrarAd" to 1 and leaves confirmar true, so OferecerAnuncio grants
			// the reward once "MostrarAd" reads 2.
			if (GUI.Button(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+(Screen.height/3.1f),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG)) {
			Time.timeScale = 1;
			PlayerPrefs.SetInt("MostrarAd", 1);
			confirmar = true;
			mensagemAnuncio = false;
			}
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/8.7f),Screen.height/4+(Screen.height/3.1f),Screen.width/15,Screen.height/25), sairDaFase);
        	// Declining, by button or Escape, sets viuAnuncio, which stops OferecerAnuncio from
        	// offering again this run.
        	if (GUI.Button(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+(Screen.height/3.1f),Screen.width/10,Screen.height/25), string.Empty, interfaceScript.estiloMSG)|| Input.GetKeyDown (KeyCode.Escape)) {
			Time.timeScale = 1;
			viuAnuncio = true;
			mensagemAnuncio = false;
			}

		}
	}

	/// <summary>
	/// Frame number of the last reported Escape; -1 matches no frame, so the first press is always
	/// reported.
	/// </summary>
	private int quadroEscape = -1;

	/// <summary>
	/// OnGUI runs several times per frame while GetKeyDown stays true for the whole frame; this
	/// returns true only on the first call in a frame.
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
	/// Leaves to the world scene after the fade; when it is called from the victory panel it also
	/// adds the crew reward, 3 with the level marked complete on a first clear, else 1.
	/// </summary>
	public virtual IEnumerator  BotaoSairFase (){
	if (saindo) yield break;
	saindo = true;

		bool getPontos;
	getPontos = mostrarPontos;
	if (getPontos == true) {

	if (PlayerPrefs.HasKey("Fase20Comp")) {
	// WaitForSeconds uses scaled time, so it only ends if Time.timeScale is not 0 when the
	// coroutine runs.
	yield return new WaitForSeconds(fades.tempoFade);
	pontosTripu = PlayerPrefs.GetInt("Tripu");
	pontosTripu += 1;
	PlayerPrefs.SetInt("Tripu", pontosTripu);
	PlayerPrefs.Save();
	Application.LoadLevel("Mundo 1");
	} else {
	yield return new WaitForSeconds(fades.tempoFade);
	pontosTripu = PlayerPrefs.GetInt("Tripu");
	pontosTripu += 3;
	PlayerPrefs.SetInt("Tripu", pontosTripu);
	PlayerPrefs.SetString("Fase20Comp", "Completa");
	PlayerPrefs.Save();
	Application.LoadLevel("Mundo 1");
		}
	} else {
	yield return new WaitForSeconds(fades.tempoFade);
	Application.LoadLevel("Mundo 1");
	}
}

	/// <summary>
	/// Same reward rules as BotaoSairFase, but reloads this level's scene.
	/// </summary>
	public virtual IEnumerator  BotaoJogarNovamente (){
	if (saindo) yield break;
	saindo = true;

		bool getPontos;
	getPontos = mostrarPontos;
	if (getPontos == true) {

	if (PlayerPrefs.HasKey("Fase20Comp")) {
	yield return new WaitForSeconds(fades.tempoFade);
	pontosTripu = PlayerPrefs.GetInt("Tripu");
	pontosTripu += 1;
	PlayerPrefs.SetInt("Tripu", pontosTripu);
	PlayerPrefs.Save();
	Application.LoadLevel("Fase 20");
	} else {
	yield return new WaitForSeconds(fades.tempoFade);
	pontosTripu = PlayerPrefs.GetInt("Tripu");
	pontosTripu += 3;
	PlayerPrefs.SetInt("Tripu", pontosTripu);
	PlayerPrefs.SetString("Fase20Comp", "Completa");
	PlayerPrefs.Save();
	Application.LoadLevel("Fase 20");
		}
	} else {
	yield return new WaitForSeconds(fades.tempoFade);
	Application.LoadLevel("Fase 20");
	}
}

	/// <summary>
	/// Always credits the reward before loading the next level, since only the victory panel can
	/// start it.
	/// </summary>
	public virtual IEnumerator  BotaoProximaFase (){
	if (saindo) yield break;
	saindo = true;
	if (PlayerPrefs.HasKey("Fase20Comp")) {
	yield return new WaitForSeconds(fades.tempoFade);
	pontosTripu = PlayerPrefs.GetInt("Tripu");
	pontosTripu += 1;
	PlayerPrefs.SetInt("Tripu", pontosTripu);
	PlayerPrefs.Save();
	Application.LoadLevel("Fase 21");
	} else {
	yield return new WaitForSeconds(fades.tempoFade);
	pontosTripu = PlayerPrefs.GetInt("Tripu");
	pontosTripu += 3;
	PlayerPrefs.SetInt("Tripu", pontosTripu);
	PlayerPrefs.SetString("Fase20Comp", "Completa");
	PlayerPrefs.Save();
	Application.LoadLevel("Fase 21");
		}
	}

	/// <summary>
	/// Runs only during a live run that has been neither won, lost nor already offered an ad.
	/// </summary>
	public virtual void  OferecerAnuncio (){
	if(perdeu == false && viuAnuncio == false && ganhou == false){
	tempoVerificar += ((float)(1)) * Time.deltaTime;
	tempoTolerancia += ((float)(1)) * Time.deltaTime;

	//Verificar na cena se existe a Aeronave

	if (tempoVerificar >= 0.5f) {
	// The search runs every half second; finding an aircraft resets tempoTolerancia, so it only
	// passes 2 after about 2 seconds with none found.
	naveEmCena = GameObject.FindWithTag("Aeronave");
	if (naveEmCena != null) {
	tempoTolerancia = 0;
	tempoVerificar = 0;
	} else 
	tempoVerificar = 0;		
	}

	// Triggers when money is under 40 with no aircraft for 2 seconds, or when planet life falls to
	// 50 or below.
	if ((interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2) || planeta1Script.vida <= 50) {

	if(confirmar != true){
	// Freezes the game and raises the panel; this repeats every frame until the player answers.
	Time.timeScale = 0;
	mensagemAnuncio = true;

	} else {
		// While a reward is pending, each frame checks for "MostrarAd" at 2; this check only runs
		// while the trigger condition above still holds.
		if (PlayerPrefs.GetInt("MostrarAd") == 2) {
		PlayerPrefs.SetInt("MostrarAd", 0);
			if (recompensa == 1)
			interfaceScript.dinheiroAtual += 200;
			else {
			planeta1Script.vida = 100;
			}

			// Granting the reward ends the offer for the rest of the run.
			viuAnuncio = true;
		}
		}
	}

	}
	}
}
