/*
 * Runs one twelve-wave level. Update does nothing until interfacePronta is set, then advances
 * Tempo and OferecerAnuncio each frame, and OnGUI draws whatever state those two leave behind.
 * Tempo plays a timed intro through msgs, then spawns each wave only after the field has been
 * clear of enemies for three seconds. After the last wave it scores the run into PlayerPrefs; if
 * the planet dies instead, it raises the defeat panel. OferecerAnuncio pauses the game and sets
 * mensagemAnuncio when money stays under 40 with no "Aeronave" object for two seconds, or when
 * planet vida is 50 or less, and the panel's buttons settle it through confirmar or viuAnuncio.
 * Each exit button starts a fade, pays the "Tripu" reward after a win, and loads a scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase17 : MonoBehaviour {
	
	/// <summary>
	/// Shared interface component: Tempo and OferecerAnuncio read its interfacePronta flag and
	/// dinheiroAtual, and OnGUI uses its GUI styles and moeda texture.
	/// </summary>
	public InterfaceScript interfaceScript;
	public ValoresJogador valoresJogador;
	/// <summary>
	/// Its vida ends the level at 0 or below, raises the offer at 50 or below, and adds ten points
	/// per unit to the final score.
	/// </summary>
	public Planeta1 planeta1Script;
	/// <summary>
	/// Only its vida is read here, adding ten points per unit to the final score.
	/// </summary>
	public Protecao protecaoScript;
	/// <summary>
	/// Setting fadeIn starts the fade, and the exit coroutines wait fades.tempoFade seconds before
	/// loading a scene.
	/// </summary>
	public Fades fades;
	
	
	public Texture fundoLevas, bordasBrncHor, bordasBrncVert;
	/// <summary>
	/// Button faces are reused: proximaFase also shows as the resume and accept button, and
	/// sairDaFase as the decline button.
	/// </summary>
	public Texture missaoCompleta, jogarNovamente, proximaFase, botaoPause, sairDaFase, mostrarMenu, esconderMenu, iconPlaneta, iconLevas, iconFundos;
	public GUIStyle estiloPontos;
	/// <summary>
	/// tempo drives the intro schedule and, after a win, the delay before scoring. tempoSpawn
	/// counts seconds with no tracked enemy and gates each wave. tempoPerdeu times the defeat
	/// messages.
	/// </summary>
	public float tempo, tempoLevas, tempoSpawn, tempoPerdeu;
	/// <summary>
	/// levas is the number of the last wave spawned, from 0 to 12, and is shown as "levas/12".
	/// pontosTripu holds a working copy of the stored "Tripu" count.
	/// </summary>
	public int levas, pontosTripu;
	
	public Texture msg1, msg2, msg3, msg4, msg5, msg6;
	/// <summary>
	/// Selects the full-width banner that OnGUI draws: 1 to 5 use msg1 to msg5, 6 draws
	/// missaoCompleta, 7 draws msg6, and 0 draws nothing.
	/// </summary>
	public int msgs;
	/// <summary>
	/// comecou is true only while waves are being played. pause records that the menu set
	/// Time.timeScale to 0. menuOn switches the right-hand button column open or closed.
	/// </summary>
	public bool comecou, pause, menuOn;
	/// <summary>
	/// The two prefabs that every wave instantiates.
	/// </summary>
	public GameObject inimigo1, inimigo2;
	/// <summary>
	/// Each levaN becomes true once wave N has spawned and is never reset, so no wave can spawn
	/// twice. ganhou and perdeu are the end states. existeInimigo says whether inimigoPresente
	/// currently holds a live enemy.
	/// </summary>
	public bool leva1, leva2, leva3, leva4, leva5, leva6, leva7, leva8, leva9, leva10, leva11, leva12, ganhou, perdeu, existeInimigo;
	/// <summary>
	/// Holds a single enemy found by tag, not a list. Once that object is destroyed, Unity's null
	/// comparison turns true and the search runs again.
	/// </summary>
	public GameObject inimigoPresente;
	/// <summary>
	/// Set once the score panel or the defeat panel should be drawn. mostrarPontos also makes the
	/// exit coroutines pay the reward.
	/// </summary>
	public bool mostrarPontos, mostrarDerrota;
	/// <summary>
	/// pontuacaoAnterior is the stored best, read before this run's score is saved, so it is the
	/// value this run has to beat.
	/// </summary>
	public int pontuacao, pontuacaoAnterior;
	
	public Texture pontuacaoBaixa, pontuacaoMedia, pontuacaoAlta;
	
	/// <summary>
	/// tempoVerificar limits the tagged-object search to once every half second. tempoTolerancia
	/// counts seconds since an "Aeronave" object was last found.
	/// </summary>
	public float tempoVerificar, tempoTolerancia;
	public GameObject naveEmCena;
	/// <summary>
	/// mensagemAnuncio shows the offer panel. confirmar means the offer was accepted and a reward
	/// is pending. viuAnuncio stops any further offer for the rest of this level.
	/// </summary>
	public bool mensagemAnuncio, viuAnuncio, confirmar;
	/// <summary>
	/// A value of 1 grants 200 money; any other value restores planet vida to 100. OnGUI sets it
	/// using the same money test that raises the offer.
	/// </summary>
	public int recompensa;
	
	// Use this for initialization
	void Start () {
		
		// Starting at zero is what allows the first-wave condition in Tempo to fire.
		levas = 0;
		interfaceScript.selecaoEstrategia = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Nothing advances, not even the intro clock, until the interface reports ready.
		if(interfaceScript.interfacePronta)
		{
		Tempo ();
		OferecerAnuncio();
		}
	}
	
	// Spawn e tempo
	
	void Tempo(){
		
		// The comparisons with verdadeiro below are plain checks that a flag is true.
		bool verdadeiro = true;
		
		// Seconds since the level started. After a win it is reset to 0 and reused as the delay
		// before scoring.
		tempo += 1 * Time.deltaTime;
		
		if(ganhou == false)
		{
		// Intro schedule: msgs becomes 1 at 2 s and stays 1 until 5 s, because nothing changes it
		// between 3 and 5. It then shows 2, 3, 4 and 5 for one second each. The ganhou check stops
		// the reset clock from replaying the intro after a win.
		if(tempo >= 2 && tempo < 3){msgs = 1;}
		if(tempo >= 5 && tempo < 6){msgs = 2;}
		if(tempo >= 6 && tempo < 7){msgs = 3;}
		if(tempo >= 7 && tempo < 8){msgs = 4;}
		if(tempo >= 8 && tempo < 9){msgs = 5;}
		// Play starts in the 9 to 10 second window, and clearing msgs removes the last intro
		// banner.
		if(tempo >= 9 && tempo < 10){comecou = true; msgs = 0;}
		}
		
		if(comecou){
			tempoLevas += 1 * Time.deltaTime;
			// Set again on every frame of play; the win and loss paths clear it.
			interfaceScript.interfaceBasica = true;
			
			// Two-state tracker: while no enemy is held, search every frame and count idle time;
			// while one is held, wait until it is destroyed.
			if(existeInimigo == false)
			{
				if(inimigoPresente == null)
				{
				// Grows only on frames when no enemy is held, so it measures how long the field
				// has been empty.
				tempoSpawn += 1 * Time.deltaTime;
				
				// FindWithTag returns one active object with the tag, or null. A hit sets
				// existeInimigo on the next frame through the else branch below.
				inimigoPresente = GameObject.FindWithTag("Inimigo");
				
				// A win needs wave 12 already spawned plus three seconds with no enemy found.
				// Resetting tempo makes the scoring block below wait another 3 s, while msgs 6
				// shows missaoCompleta.
				if(leva12 == verdadeiro && ganhou == false && tempoSpawn >= 3)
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
				// Reached on the frame after the search succeeds.
				existeInimigo = true;
				}
			}
			
			else
			{
				// When the held enemy is destroyed, the idle count restarts. The next frame
				// searches again and picks up any other tagged enemy, so the three-second wait
				// only completes once none are left.
				if(inimigoPresente == null){
				tempoSpawn = 0;
				existeInimigo = false;}
			}
			
			// Wave 1 skips the tempoSpawn wait and spawns two inimigo1 on the first frame of play.
			// The waves then hold 2, 3, 5, 3, 4, 6, 7, 7, 9, 9, 9 and 13 enemies in turn.
			if(existeInimigo == false && levas == 0 && leva1 == false){
				// Positions are world coordinates with identity rotation; most spawns sit along y
				// = -5.3.
				Instantiate(inimigo1, new Vector2(0.5f,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-0.5f,-5.3f), Quaternion.identity);
				leva1 = true;
				levas = 1;
			}
			
			// The levas equality and the flag pair chain the waves strictly in order. Zeroing
			// tempoSpawn makes the next wave wait a fresh three empty seconds after this wave's
			// enemies are gone.
			if(existeInimigo == false && levas == 1 && leva1 == verdadeiro && leva2 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1,-5.3f), Quaternion.identity);
				leva2 = true;
				levas = 2;
			}
			
			if(existeInimigo == false && levas == 2 && leva2 == verdadeiro && leva3 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo1, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2,-5.3f), Quaternion.identity);
				
				leva3 = true;
				levas = 3;
			}
			
			if(existeInimigo == false && levas == 3 && leva3 == verdadeiro && leva4 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-2,-5.3f), Quaternion.identity);
				
				leva4 = true;
				levas = 4;
			}
			
			if(existeInimigo == false && levas == 4 && leva4 == verdadeiro && leva5 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3,-5.3f), Quaternion.identity);
				
				leva5 = true;
				levas = 5;
			}
			
			if(existeInimigo == false && levas == 5 && leva5 == verdadeiro && leva6 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3,-5.3f), Quaternion.identity);

				leva6 = true;
				levas = 6;
			}
			
			if(existeInimigo == false && levas == 6 && leva6 == verdadeiro && leva7 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3,-5.3f), Quaternion.identity);

				leva7 = true;
				levas = 7;
			}
			
			if(existeInimigo == false && levas == 7 && leva7 == verdadeiro && leva8 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				// From wave 8 on, some enemies also enter from the sides at x = ±3.2, with y
				// between -1 and 2.
				Instantiate(inimigo2, new Vector2(3.2f,0), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,0), Quaternion.identity);
				

				leva8 = true;
				levas = 8;
			}
			
			if(existeInimigo == false && levas == 8 && leva8 == verdadeiro && leva9 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,0), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,1), Quaternion.identity);

				leva9 = true;
				levas = 9;
			}
			
			if(existeInimigo == false && levas == 9 && leva9 == verdadeiro && leva10 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,2), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,2), Quaternion.identity);

				leva10 = true;
				levas = 10;
			}
			
			
			if(existeInimigo == false && levas == 10 && leva10 == verdadeiro && leva11 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,2), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,2), Quaternion.identity);

				leva11 = true;
				levas = 11;
			}
			
			// Last wave; after it, the win check at the top of this block takes over.
			if(existeInimigo == false && levas == 11 && leva11 == verdadeiro && leva12 == false && tempoSpawn >= 3){
				tempoSpawn = 0;
				Instantiate(inimigo2, new Vector2(3.2f,2), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(3.2f,0), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(3.2f,-1), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(2,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(1,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(0,-5.3f), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-1,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-2,-5.3f), Quaternion.identity);
				Instantiate(inimigo1, new Vector2(-3.2f,-1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,0), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,1), Quaternion.identity);
				Instantiate(inimigo2, new Vector2(-3.2f,2), Quaternion.identity);

				leva12 = true;
				levas = 12;
			}
		
		}
		
		// Runs only once, because every score branch below sets mostrarPontos and so closes this
		// guard. Waiting for tempo >= 3 leaves the win banner up for three seconds.
		if(ganhou == true && mostrarPontos == false && tempo >= 3){
			// Read before any write below, so the comparisons use the previous best. A missing key
			// reads as 0.
			pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase17");
			
			msgs = 0;
			
			// The score is ten points per unit of planet vida, protection vida and money left.
			// Example: 80, 50 and 100 give 800 + 500 + 1000 = 2300, which falls in the Media band.
			pontuacao += (planeta1Script.vida * 10);
			pontuacao += (protecaoScript.vida * 10);
			pontuacao += (interfaceScript.dinheiroAtual * 10);
			
			// The best score is stored on the first win or when it is beaten, and is never
			// lowered.
			if(PlayerPrefs.HasKey("PontosFase17") == false){
				PlayerPrefs.SetInt("PontosFase17", pontuacao);
			}
			
			else{
				if(pontuacao > pontuacaoAnterior){
					PlayerPrefs.SetInt("PontosFase17", pontuacao);
				}
			}
			
			// Bands: 3500 and up is Alta, 2000 to 3499 is Media, below 2000 is Baixa. The label
			// string is only written on a first win or a new best.
			if(pontuacao >= 3500){
				if(PlayerPrefs.HasKey("PontuacaoFase17") == false)
				{
				PlayerPrefs.SetString("PontuacaoFase17", "Alta");
				mostrarPontos = true;
				}
				
				else{
					if(pontuacao > pontuacaoAnterior)
					{
					PlayerPrefs.SetString("PontuacaoFase17", "Alta");
					mostrarPontos = true;
					}
					
					else{
						mostrarPontos = true;
					}
				}
			}
			
			if(pontuacao >= 2000 && pontuacao < 3500){
				if(PlayerPrefs.HasKey("PontuacaoFase17") == false)
				{
				PlayerPrefs.SetString("PontuacaoFase17", "Media");
				mostrarPontos = true;
				}
				
				else{
					if(pontuacao > pontuacaoAnterior)
					{
					PlayerPrefs.SetString("PontuacaoFase17", "Media");
					mostrarPontos = true;
					}
					
					else{
						mostrarPontos = true;
					}
				}
			}
			
			// A low score writes Baixa only when no label exists yet, so it never replaces an
			// existing label.
			if(pontuacao < 2000){
				if(PlayerPrefs.HasKey("PontuacaoFase17") == false)
				{
				PlayerPrefs.SetString("PontuacaoFase17", "Baixa");
				mostrarPontos = true;
				}
				
				else{
					mostrarPontos = true;
				}
			}
		}
			
		
		// Checked every frame, whatever state the level is in.
		if(planeta1Script.vida <= 0){perdeu = true;}
		
		// Defeat timeline: the loss banner (msgs 7) shows from 3 to 6 seconds after the planet
		// falls. Past 6 seconds msgs is cleared and mostrarDerrota brings up the panel.
		if(perdeu == true){
			comecou = false;
			interfaceScript.interfaceBasica = false;
			tempoPerdeu += 1 * Time.deltaTime;
			
			if(tempoPerdeu >= 3 && tempoPerdeu < 6){msgs = 7;}
			else if(tempoPerdeu > 6){msgs = 0; mostrarDerrota = true;}
		}
	
	}
	
	// Interface GUI
	
	void OnGUI () {
		
		// The top bar, menu and banners wait for the interface to be ready; the score, defeat and
		// offer panels below are drawn regardless.
		if(interfaceScript.interfacePronta)
		{
			// Layout is relative to the screen. At 1920x1080 the three top slots start at x ≈ 46,
			// 503 and 960 with y ≈ 26, and each is 320 wide and about 51 tall.
			if(comecou){
						//Interface padrão
						
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21),iconFundos);
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21),iconFundos);
					GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21),iconFundos);
					
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21),iconPlaneta, ScaleMode.ScaleToFit);
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21),interfaceScript.moeda, ScaleMode.ScaleToFit);
					GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21),iconLevas, ScaleMode.ScaleToFit);
					
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/2.1f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21),iconPlaneta, ScaleMode.ScaleToFit);
					GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/4.2f),Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21),interfaceScript.moeda, ScaleMode.ScaleToFit);
					GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2-(Screen.height/2.1f),Screen.width/15,Screen.height/21),iconLevas, ScaleMode.ScaleToFit);
					
					// The text starts W/13.9 to the right (about 138 px at 1920 wide), which
					// clears the W/15 icon (128 px).
					GUI.Label(new Rect(Screen.width/2-(Screen.width/2.1f)+(Screen.width/13.9f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), string.Empty + planeta1Script.vida, interfaceScript.estiloMSG2);
					GUI.Label(new Rect(Screen.width/2-(Screen.width/4.2f)+(Screen.width/13.9f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), string.Empty + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
					// levas is the count of waves spawned so far, shown out of 12.
					GUI.Label(new Rect(Screen.width/2+(Screen.width/13.9f),Screen.height/2-(Screen.height/2.1f),Screen.width/6,Screen.height/21), string.Empty + levas + "/12", interfaceScript.estiloMSG2);
					
					// The open menu is four stacked cells in the rightmost W/12 column. At 1080
					// high they sit at y 0, about 70, 140 and 210; the first three are H/18 (60
					// px) tall and the last is H/26. Each is a fundoLevas box with white edges one
					// pixel wide.
					if(menuOn)
					{
						
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/18),fundoLevas);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,1,Screen.height/18),bordasBrncVert);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/18,Screen.width/12,1),bordasBrncHor);
						
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18),fundoLevas);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,1),bordasBrncHor);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f)+Screen.height/18,Screen.width/12,1),bordasBrncHor);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),1,Screen.height/18),bordasBrncVert);
						
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,Screen.height/18),fundoLevas);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,1),bordasBrncHor);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f)+Screen.height/18,Screen.width/12,1),bordasBrncHor);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),1,Screen.height/18),bordasBrncVert);
						
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,Screen.height/26),fundoLevas);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,1),bordasBrncHor);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f)+Screen.height/26,Screen.width/12,1),bordasBrncHor);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),1,Screen.height/26),bordasBrncVert);
						
						
						
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/18),jogarNovamente);
						// Restart: start the fade, and let the coroutine load the scene after it.
						if(GUI.Button (new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/18),string.Empty,interfaceScript.estiloMSG)){fades.fadeIn = true; StartCoroutine(BotaoJogarNovamente());}
						
						// Pause
						
						if(pause == false)
						{
						// While unpaused, the cell shows botaoPause, and the button or Escape
						// stops time by setting timeScale to 0.
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18),botaoPause);
						// Escape only reaches the first TeclaEscape caller in a frame. This toggle
						// is evaluated before the exit and hide buttons, so Escape with the menu
						// open toggles pause.
						if(GUI.Button(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18),string.Empty,interfaceScript.estiloMSG) || TeclaEscape()){
							
							Time.timeScale = 0;
							pause = true;}
						}
						
						else
						{
						// While paused, the same cell shows proximaFase, and pressing it resumes
						// with timeScale 1.
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18),proximaFase);
						if(GUI.Button (new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.3f),Screen.width/12,Screen.height/18),string.Empty,interfaceScript.estiloMSG) || TeclaEscape()){
							
							Time.timeScale = 1;
							pause = false;}
						}
						
						// Leave the level. BotaoSairFase restores timeScale before waiting, so
						// this also works while paused.
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,Screen.height/18),sairDaFase);
						if(GUI.Button (new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/2.7f),Screen.width/12,Screen.height/18),string.Empty,interfaceScript.estiloMSG) || TeclaEscape())
						{
							fades.fadeIn = true;
							StartCoroutine(BotaoSairFase());
						}
						
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,Screen.height/26),esconderMenu);
						// Hiding collapses the column back to the single mostrarMenu cell.
						if(GUI.Button (new Rect(Screen.width-(Screen.width/12),Screen.height/2-(Screen.height/3.27f),Screen.width/12,Screen.height/26),string.Empty,interfaceScript.estiloMSG) || TeclaEscape()){menuOn = false;}
					}
					
					else
					{
						// Closed menu: a single H/26 cell at the top right; clicking it or
						// pressing Escape opens the column.
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/26),fundoLevas);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/26),mostrarMenu);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),0,1,Screen.height/26),bordasBrncVert);
						GUI.DrawTexture(new Rect(Screen.width-(Screen.width/12),Screen.height/26,Screen.width/12,1),bordasBrncHor);
						
						if(GUI.Button(new Rect(Screen.width-(Screen.width/12),0,Screen.width/12,Screen.height/26),string.Empty,interfaceScript.estiloMSG) || TeclaEscape()){menuOn = true;}
					}
					
			
			}
			
			
			// The banner strip spans the full width and is H/2 tall, starting H/6 from the top.
			if(msgs == 1){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg1);
			}
			if(msgs == 2){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg2);
			}
			if(msgs == 3){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg3);
			}
			if(msgs == 4){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg4);
			}
			if(msgs == 5){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg5);
			}
			if(msgs == 6){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), missaoCompleta);
			}
			// Code 7 is the loss banner and uses the msg6 texture.
			if(msgs == 7){
			GUI.DrawTexture(new Rect(0,Screen.height/2-(Screen.height/3),Screen.width,Screen.height/2), msg6);
			}
		}
		
		// Score panel: a box over the middle of the screen, from W/4 to 3W/4 and H/3 to 2H/3, with
		// three W/10 button frames at x = 0.3W, 0.45W and 0.6W. The -1 keeps each right-edge line
		// inside its frame.
		if(mostrarPontos)
		{
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3,Screen.width/2,Screen.height/3),fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3,Screen.width/2,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3,1,Screen.height/3),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/3+(Screen.height/3),Screen.width/2,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+(Screen.width/2),Screen.height/3,1,Screen.height/3),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+Screen.height/9,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+Screen.height/9,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+Screen.height/9+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5)+(Screen.width/10)-1,Screen.height/2+Screen.height/9,1,Screen.height/25),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+Screen.height/9,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+Screen.height/9,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+Screen.height/9+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10)+(Screen.width/10)-1,Screen.height/2+Screen.height/9,1,Screen.height/25),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+Screen.height/9,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+Screen.height/9,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+Screen.height/9+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/20)+(Screen.width/10)-1,Screen.height/2+Screen.height/9,1,Screen.height/25),bordasBrncVert);
			
			
			// Uses the same thresholds as the scoring in Tempo, chosen from this run's score
			// rather than the stored label.
			if(pontuacao >= 3500){
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/3),pontuacaoAlta);
			}
			
			if(pontuacao >= 2000 && pontuacao < 3500){
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/3),pontuacaoMedia);
			}
			
			if(pontuacao < 2000){
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/8,Screen.width/2,Screen.height/3),pontuacaoBaixa);
			}
			
			
			GUI.Label(new Rect(Screen.width/3,Screen.height/2,Screen.width/3,Screen.height/25), "Pontuacao: "  + pontuacao, interfaceScript.estiloMSG);
			// The text matches the payout in the exit coroutines: +1 once "Fase17Comp" exists, +3
			// on the first completion.
			if(PlayerPrefs.HasKey("Fase17Comp")){
			GUI.Label(new Rect(Screen.width/3,Screen.height/2+Screen.height/30,Screen.width/3,Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
			}
			
			else{
			GUI.Label(new Rect(Screen.width/3,Screen.height/2+Screen.height/30,Screen.width/3,Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5.5f),Screen.height/2+Screen.height/9,Screen.width/15,Screen.height/25),jogarNovamente);
			if(GUI.Button(new Rect(Screen.width/2-(Screen.width/5),Screen.height/2+Screen.height/9,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG)){
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/8.7f),Screen.height/2+Screen.height/9,Screen.width/15,Screen.height/25),sairDaFase);
			// This is the only Escape consumer while the panel is up, since the top menu is not
			// drawn once comecou is false.
			if(GUI.Button (new Rect(Screen.width/2+(Screen.width/10),Screen.height/2+Screen.height/9,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG) || TeclaEscape())
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
						
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/28),Screen.height/2+Screen.height/9,Screen.width/15,Screen.height/25),proximaFase);
			// The next level is offered only here, after a win.
			if(GUI.Button(new Rect(Screen.width/2-(Screen.width/20),Screen.height/2+Screen.height/9,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG)){
				fades.fadeIn = true;
				StartCoroutine(BotaoProximaFase());
			}
			
		}
		
		// Defeat panel: the same frame layout placed lower, with restart and exit buttons but no
		// next-level button.
		if(mostrarDerrota){
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/5,Screen.width/2,Screen.height/5.5f),fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/5,Screen.width/2,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/5,1,Screen.height/5.5f),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/5+Screen.height/5.5f,Screen.width/2,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+(Screen.width/2),Screen.height/4+Screen.height/5,1,Screen.height/5.5f),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5)+(Screen.width/10)-1,Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10)+(Screen.width/10)-1,Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			
			GUI.Label(new Rect(Screen.width/2-Screen.width/7.5f,Screen.height/2,Screen.width/3,Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5.5f),Screen.height/4+Screen.height/3.1f,Screen.width/15,Screen.height/25),jogarNovamente);
			if(GUI.Button(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG)){
				fades.fadeIn = true;
				StartCoroutine(BotaoJogarNovamente());
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/8.7f),Screen.height/4+Screen.height/3.1f,Screen.width/15,Screen.height/25),sairDaFase);
			if(GUI.Button (new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				fades.fadeIn = true;
				StartCoroutine(BotaoSairFase());
			}
		}
		
		// Offer panel, raised by OferecerAnuncio while time is stopped.
		if(mensagemAnuncio){
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/6.2f,Screen.width/2,Screen.height/4.5f),fundoLevas);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/6.2f,Screen.width/2,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/6.2f,1,Screen.height/4.5f),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/4,Screen.height/4+Screen.height/6.2f+Screen.height/4.5f,Screen.width/2,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/4+(Screen.width/2),Screen.height/4+Screen.height/6.2f,1,Screen.height/4.5f),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5)+(Screen.width/10)-1,Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f,Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f+(Screen.height/25),Screen.width/10,1),bordasBrncHor);
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/10)+(Screen.width/10)-1,Screen.height/4+Screen.height/3.1f,1,Screen.height/25),bordasBrncVert);
			
			// Same money test as in OferecerAnuncio. If it fails, the offer came from low planet
			// vida, so recompensa becomes 2; when both causes hold, money wins.
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
			{
				GUI.Label(new Rect(Screen.width/3.9f,Screen.height/4+Screen.height/5.3f,Screen.width/2.05f,Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.",interfaceScript.estiloUI);
				recompensa = 1;
			}
			
			else
			{
				GUI.Label(new Rect(Screen.width/3.9f,Screen.height/4+Screen.height/5.3f,Screen.width/2.05f,Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.",interfaceScript.estiloUI);
				recompensa = 2;
			}
			
			GUI.DrawTexture(new Rect(Screen.width/2-(Screen.width/5.5f),Screen.height/4+Screen.height/3.1f,Screen.width/15,Screen.height/25),proximaFase);
			// Accepting resumes time, stores MostrarAd as 1 and sets confirmar. The reward is
			// applied later in OferecerAnuncio once MostrarAd reads 2.
			if(GUI.Button(new Rect(Screen.width/2-(Screen.width/5),Screen.height/4+Screen.height/3.1f,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG)){
				Time.timeScale = 1;
				PlayerPrefs.SetInt("MostrarAd", 1);
				
				confirmar = true;
				mensagemAnuncio = false;
				}
			
			GUI.DrawTexture(new Rect(Screen.width/2+(Screen.width/8.7f),Screen.height/4+Screen.height/3.1f,Screen.width/15,Screen.height/25),sairDaFase);
			// Declining resumes time and sets viuAnuncio, which stops any further offer this
			// level.
			if(GUI.Button (new Rect(Screen.width/2+(Screen.width/10),Screen.height/4+Screen.height/3.1f,Screen.width/10,Screen.height/25),string.Empty,interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
			{
				Time.timeScale = 1;
				viuAnuncio = true;
				mensagemAnuncio = false;
			}
			
		}
		
		
	}
	
	// Botoes
	
	private int frameEscape = -1;
	
	// Reports an Escape press at most once per frame, across all OnGUI passes.
	private bool TeclaEscape()
	{
		// frameEscape starts at -1, which no frame count equals, so the first press always passes.
		if(Input.GetKeyDown(KeyCode.Escape) && frameEscape != Time.frameCount)
		{
			frameEscape = Time.frameCount;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Exits to "Mundo 1" after the fade. After a win, the stored "Tripu" total grows by 1 if
	/// "Fase17Comp" already exists; otherwise it grows by 3 and the key is created, so the larger
	/// reward is paid only once. Save writes the keys before the scene loads.
	/// </summary>
	IEnumerator BotaoSairFase()
	{
		if(mostrarPontos)
		{
			if(PlayerPrefs.HasKey("Fase17Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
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
				PlayerPrefs.SetString("Fase17Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Mundo 1");
			}
		}
		
		else{
			// Without a win, timeScale is restored before the wait, because WaitForSeconds counts
			// scaled time and would never finish while paused.
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Mundo 1");
		}
	}
	
	/// <summary>
	/// Same flow as BotaoSairFase, but it reloads "Fase 17".
	/// </summary>
	IEnumerator BotaoJogarNovamente()
	{
		if(mostrarPontos)
		{
			if(PlayerPrefs.HasKey("Fase17Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 17");
			}
			
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase17Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 17");
			}
		}
		
		else{
			Time.timeScale = 1;
			yield return new WaitForSeconds(fades.tempoFade);
			Application.LoadLevel("Fase 17");
		}
	}
	
	/// <summary>
	/// Has no mostrarPontos check: only the score panel starts it, so it always pays the reward
	/// before loading "Fase 18".
	/// </summary>
	IEnumerator BotaoProximaFase()
	{
			if(PlayerPrefs.HasKey("Fase17Comp"))
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu++;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 18");
			}
			
			else
			{
				yield return new WaitForSeconds(fades.tempoFade);
				pontosTripu = PlayerPrefs.GetInt("Tripu");
				pontosTripu += 3;
				PlayerPrefs.SetInt("Tripu", pontosTripu);
				PlayerPrefs.SetString("Fase17Comp", "Completa");
				
				PlayerPrefs.Save();
				
				Application.LoadLevel("Fase 18");
			}
	}
	
	// Anuncio
	
	void OferecerAnuncio()
	{
		// Offers only while the level is undecided and no offer has been settled yet. It also runs
		// during the intro, since Update only checks interfacePronta.
		if(perdeu == false && viuAnuncio == false && ganhou == false)
		{
			tempoVerificar += 1 * Time.deltaTime;
			tempoTolerancia += 1 * Time.deltaTime;
			
			// Every half second, finding any "Aeronave" object resets the tolerance, so the money
			// trigger needs two unbroken seconds without one. Example: if one was last found at
			// the 10.0 s check, tolerance reaches 2 at about 12.0 s and the offer fires.
			if(tempoVerificar >= 0.5f){
				naveEmCena = GameObject.FindWithTag("Aeronave");
				if(naveEmCena != null)
				{
					tempoTolerancia = 0;
					tempoVerificar = 0;
				}
				
				else{tempoVerificar = 0;}
			}
			
			// && binds tighter than ||, so this reads as (money under 40 and two idle seconds) or
			// planet vida at most 50.
			if(interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50)
			{
				if(confirmar == false)
				{
					// Until the offer is accepted, keeps time at zero and the panel up on every
					// frame that the cause holds.
					Time.timeScale = 0;
					mensagemAnuncio = true;
				}
				
				else
				{
					// Polls the stored flag; resetting it to 0 when it reads 2 makes the reward
					// apply only once.
					if(PlayerPrefs.GetInt("MostrarAd") == 2)
					{
						PlayerPrefs.SetInt("MostrarAd", 0);
						
						// Example: recompensa 1 with 30 money gives 230.
						if(recompensa == 1)
						{interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200;}
					
						else{planeta1Script.vida = 100;}
						
						// Ends the offer cycle for the rest of the level.
						viuAnuncio = true;
					}
				}
			}
			
		}
	}
}
