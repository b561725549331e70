/*
 * Draws a level-select grid for 25 stages and starts the chosen stage's scene. Start runs once and
 * turns each stage's stored score string from PlayerPrefs into one of three score textures, and
 * picks a random tip number. OnGUI then lays out a 5-by-5 grid sized from the current screen on
 * every GUI event. Stage 1 is always open, and stage N+1 opens only when the key "FaseNComp"
 * exists. Each open tile is an invisible button, and "Voltar" or Escape goes back. Each button
 * sets the shared Fades object's fadeIn flag and starts a coroutine that plays a sound, waits
 * fades.tempoFade seconds and then loads a scene by name.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour that holds the textures set in the inspector and the score overlays Start picks.
/// OnGUI reads those fields on every GUI pass, and the Botao* coroutines read them when a button
/// fires. Nothing in this class writes PlayerPrefs. It only reads the score and completion keys, so
/// the grid shows whatever state was saved before this scene opened.
/// </summary>
[Serializable]
public class FasesMundo1 : MonoBehaviour {

	/// <summary>
	/// Shared fade controller. OnGUI sets its fadeIn flag to true on every navigation click, and
	/// each Botao* coroutine waits tempoFade seconds before loading, so the scene change comes
	/// after that delay. It must be assigned in the inspector: a null reference throws
	/// NullReferenceException on the first click.
	/// </summary>
	public Fades fades;
	/// <summary>
	/// Provides the two GUIStyles used for text here: estiloMSG for the "Dica:" caption and the
	/// back button, and estiloMSG2 for the tip sentence. The field is dereferenced in every OnGUI
	/// call, so it has to be set before the scene renders.
	/// </summary>
	public InterfaceScript interfaceScript;

	/// <summary>
	/// Background fill used twice: for the tip panel at the bottom left and for the back-button
	/// box.
	/// </summary>
	public Texture fundoNegro;
	/// <summary>
	/// Stretched into lines one pixel high: one above the tip panel and two on the top and bottom
	/// edges of the back-button box.
	/// </summary>
	public Texture bordaHoriz;
	/// <summary>
	/// Stretched into a line one pixel wide on the left edge of the back-button box.
	/// </summary>
	public Texture bordaVerti;

	/// <summary>
	/// Played at the start of every navigation coroutine, so the click sound begins while the fade
	/// runs rather than after the scene loads.
	/// </summary>
	public AudioSource som;
	/// <summary>
	/// Tip selector in the range 1 to 10, set once in Start. OnGUI shows the one of its ten tip
	/// labels whose number matches, so the same tip stays on screen for as long as this scene stays
	/// loaded.
	/// </summary>
	public int numeroRandomico;


	public Texture pontuacaoVazia;
	/// <summary>
	/// The three score overlays Start copies into pontFaseN. A stored value of "Baixa" selects
	/// pontuacaoBaixa, "Media" selects pontuacaoMedia and "Alta" selects pontuacaoAlta.
	/// </summary>
	public Texture pontuacaoBaixa;
	public Texture pontuacaoMedia;
	public Texture pontuacaoAlta;

	/// <summary>
	/// Drawn in the slot of any stage whose unlock key is absent. No button is made for a locked
	/// slot, so clicking it does nothing.
	/// </summary>
	public Texture FaseBloq;

	/// <summary>
	/// Tile art for stages 1 to 25. Each texture is drawn first in its slot, with the score overlay
	/// and then the invisible button stacked on top of it in the same rectangle.
	/// </summary>
	public Texture Fase1;
	public Texture Fase2;
	public Texture Fase3;
	public Texture Fase4;
	public Texture Fase5;
	public Texture Fase6;
	public Texture Fase7;
	public Texture Fase8;
	public Texture Fase9;
	public Texture Fase10;
	public Texture Fase11;
	public Texture Fase12;
	public Texture Fase13;
	public Texture Fase14;
	public Texture Fase15;
	public Texture Fase16;
	public Texture Fase17;
	public Texture Fase18;
	public Texture Fase19;
	public Texture Fase20;
	public Texture Fase21;
	public Texture Fase22;
	public Texture Fase23;
	public Texture Fase24;
	public Texture Fase25;
	/// <summary>
	/// Style for the 25 stage buttons. They are drawn with empty text, so anything visible on the
	/// button, hover or press states included, comes from this style alone. A transparent style
	/// leaves the tile and score art underneath showing.
	/// </summary>
	public GUIStyle estilo;

	/// <summary>
	/// Per-stage score overlays. Start replaces one only when its stored string is exactly "Baixa",
	/// "Media" or "Alta". With no key, or any other value, the field keeps what the inspector gave
	/// it, and OnGUI draws that as is.
	/// </summary>
	public Texture pontFase1;
	public Texture pontFase2;
	public Texture pontFase3;
	public Texture pontFase4;
	public Texture pontFase5;
	public Texture pontFase6;
	public Texture pontFase7;
	public Texture pontFase8;
	public Texture pontFase9;
	public Texture pontFase10;
	public Texture pontFase11;
	public Texture pontFase12;
	public Texture pontFase13;
	public Texture pontFase14;
	public Texture pontFase15;
	public Texture pontFase16;
	public Texture pontFase17;
	public Texture pontFase18;
	public Texture pontFase19;
	public Texture pontFase20;
	public Texture pontFase21;
	public Texture pontFase22;
	public Texture pontFase23;
	public Texture pontFase24;
	public Texture pontFase25;
	/// <summary>
	/// Runs once before the first OnGUI. It sets the tip number and then the 25 score overlays,
	/// each from its own "PontuacaoFaseN" key. OnGUI does not read PlayerPrefs scores again, so a
	/// score saved while this scene is open appears only after the scene reloads.
	/// </summary>
	public virtual void Start() {
		// Unity's integer Random.Range excludes its upper bound, so (1, 11) yields 1 through 10.
		// That matches the ten tip branches in OnGUI exactly: there is no value that shows no tip,
		// and none left without a tip.
		numeroRandomico = UnityEngine.Random.Range(1,11);
		// The HasKey guard keeps stages with no saved score on their inspector overlay instead of
		// comparing a default string. Without a key, GetString returns the empty string, which
		// matches none of the three words anyway.
		if((PlayerPrefs.HasKey ("PontuacaoFase1"))) {
			// The three checks are separate ifs, not else-ifs, and GetString is called up to three
			// times. The stored word can equal only one of "Baixa", "Media" and "Alta", so at most
			// one assignment runs. The comparison is exact and case-sensitive: "alta" or "Alta "
			// leaves the overlay unchanged.
			if(((PlayerPrefs.GetString ("PontuacaoFase1")) == ("Baixa"))) {
				pontFase1 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase1")) == ("Media"))) {
				pontFase1 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase1")) == ("Alta"))) {
				pontFase1 = pontuacaoAlta;
			}
		}
		// Each of the remaining 24 blocks repeats the stage 1 pattern with its own key suffix and
		// its own pontFase field. Adding a stage means adding a block here, a field, a grid slot
		// in OnGUI and a coroutine.
		if((PlayerPrefs.HasKey ("PontuacaoFase2"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase2")) == ("Baixa"))) {
				pontFase2 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase2")) == ("Media"))) {
				pontFase2 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase2")) == ("Alta"))) {
				pontFase2 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase3"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase3")) == ("Baixa"))) {
				pontFase3 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase3")) == ("Media"))) {
				pontFase3 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase3")) == ("Alta"))) {
				pontFase3 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase4"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase4")) == ("Baixa"))) {
				pontFase4 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase4")) == ("Media"))) {
				pontFase4 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase4")) == ("Alta"))) {
				pontFase4 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase5"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase5")) == ("Baixa"))) {
				pontFase5 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase5")) == ("Media"))) {
				pontFase5 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase5")) == ("Alta"))) {
				pontFase5 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase6"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase6")) == ("Baixa"))) {
				pontFase6 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase6")) == ("Media"))) {
				pontFase6 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase6")) == ("Alta"))) {
				pontFase6 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase7"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase7")) == ("Baixa"))) {
				pontFase7 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase7")) == ("Media"))) {
				pontFase7 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase7")) == ("Alta"))) {
				pontFase7 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase8"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase8")) == ("Baixa"))) {
				pontFase8 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase8")) == ("Media"))) {
				pontFase8 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase8")) == ("Alta"))) {
				pontFase8 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase9"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase9")) == ("Baixa"))) {
				pontFase9 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase9")) == ("Media"))) {
				pontFase9 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase9")) == ("Alta"))) {
				pontFase9 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase10"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase10")) == ("Baixa"))) {
				pontFase10 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase10")) == ("Media"))) {
				pontFase10 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase10")) == ("Alta"))) {
				pontFase10 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase11"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase11")) == ("Baixa"))) {
				pontFase11 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase11")) == ("Media"))) {
				pontFase11 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase11")) == ("Alta"))) {
				pontFase11 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase12"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase12")) == ("Baixa"))) {
				pontFase12 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase12")) == ("Media"))) {
				pontFase12 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase12")) == ("Alta"))) {
				pontFase12 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase13"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase13")) == ("Baixa"))) {
				pontFase13 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase13")) == ("Media"))) {
				pontFase13 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase13")) == ("Alta"))) {
				pontFase13 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase14"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase14")) == ("Baixa"))) {
				pontFase14 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase14")) == ("Media"))) {
				pontFase14 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase14")) == ("Alta"))) {
				pontFase14 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase15"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase15")) == ("Baixa"))) {
				pontFase15 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase15")) == ("Media"))) {
				pontFase15 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase15")) == ("Alta"))) {
				pontFase15 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase16"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase16")) == ("Baixa"))) {
				pontFase16 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase16")) == ("Media"))) {
				pontFase16 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase16")) == ("Alta"))) {
				pontFase16 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase17"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase17")) == ("Baixa"))) {
				pontFase17 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase17")) == ("Media"))) {
				pontFase17 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase17")) == ("Alta"))) {
				pontFase17 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase18"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase18")) == ("Baixa"))) {
				pontFase18 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase18")) == ("Media"))) {
				pontFase18 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase18")) == ("Alta"))) {
				pontFase18 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase19"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase19")) == ("Baixa"))) {
				pontFase19 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase19")) == ("Media"))) {
				pontFase19 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase19")) == ("Alta"))) {
				pontFase19 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase20"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase20")) == ("Baixa"))) {
				pontFase20 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase20")) == ("Media"))) {
				pontFase20 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase20")) == ("Alta"))) {
				pontFase20 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase21"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase21")) == ("Baixa"))) {
				pontFase21 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase21")) == ("Media"))) {
				pontFase21 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase21")) == ("Alta"))) {
				pontFase21 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase22"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase22")) == ("Baixa"))) {
				pontFase22 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase22")) == ("Media"))) {
				pontFase22 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase22")) == ("Alta"))) {
				pontFase22 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase23"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase23")) == ("Baixa"))) {
				pontFase23 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase23")) == ("Media"))) {
				pontFase23 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase23")) == ("Alta"))) {
				pontFase23 = pontuacaoAlta;
			}
		}
		if((PlayerPrefs.HasKey ("PontuacaoFase24"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase24")) == ("Baixa"))) {
				pontFase24 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase24")) == ("Media"))) {
				pontFase24 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase24")) == ("Alta"))) {
				pontFase24 = pontuacaoAlta;
			}
		}
		// Last score block. The key suffix and the field number must match the stage number used
		// in OnGUI and in the scene name, or a tile shows another stage's score.
		if((PlayerPrefs.HasKey ("PontuacaoFase25"))) {
			if(((PlayerPrefs.GetString ("PontuacaoFase25")) == ("Baixa"))) {
				pontFase25 = pontuacaoBaixa;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase25")) == ("Media"))) {
				pontFase25 = pontuacaoMedia;
			}
			if(((PlayerPrefs.GetString ("PontuacaoFase25")) == ("Alta"))) {
				pontFase25 = pontuacaoAlta;
			}
		}
	}

	/// <summary>
	/// Empty. All per-frame drawing and input handling happens in OnGUI, including the Escape key
	/// check.
	/// </summary>
	public virtual void Update() {
	}

	/// <summary>
	/// Immediate-mode GUI, which Unity may call several times per frame, once for each GUI event
	/// such as layout and repaint. Every rectangle is rebuilt from Screen.width and Screen.height
	/// on each call, so the grid follows resolution changes. The grid cells are W/6 wide and H/8
	/// tall, with five columns centred on W/2 and five rows starting above H/2. The tip panel and
	/// the back button are drawn after the grid, so they paint over any grid pixels they overlap.
	/// </summary>
	public virtual void OnGUI() {
		// Screen.width is already an int, so W/2 and W/6 are integer divisions that truncate
		// before the float multiply. For a 1280x720 screen, W/6 is 213 and W/2 is 640, so column 1
		// starts at x = 640 - 213*2.5 = 107.5. H/8 is 90 and H/2 is 360, so row 1 starts at y =
		// 360 - 90*3.5 = 45.
		GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase1);
		// The score overlay uses the same rectangle and is drawn after the tile, so it covers the
		// tile art. Its transparent areas decide how much of the tile still shows.
		GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase1);
		// Stage 1 has no unlock check, so its button is created on every pass. GUI.Button returns
		// true only on the event where the click completes, which is the moment the fade starts
		// and the coroutine is launched.
		if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
			// Turning fadeIn on first lets the fade begin in the same frame as the click. The
			// coroutine then waits tempoFade seconds, long enough for the fade to finish before
			// the scene is replaced.
			fades.fadeIn = true;
			StartCoroutine_Auto(BotaoFase1());
		}
		// A stage opens when the key for the stage before it exists. HasKey ignores the stored
		// value, so any value unlocks it. Each check looks only at its own key and not at earlier
		// stages, so one saved "FaseNComp" key can open stage N+1 on its own.
		if((PlayerPrefs.HasKey ("Fase1Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase2);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase2);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase2());
			}
		}
		else {
			// Locked stages draw only the padlock texture in the slot. The tile art, the score
			// overlay and the button are all skipped, so the slot cannot be clicked.
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// Columns move right one cell width at a time: the multipliers go -2.5, -1.5, -0.5, then
		// +0.5, +1.5. With W/6 = 213 and W/2 = 640, column 3 starts at 640 - 106.5 = 533.5 and
		// ends at 746.5, so the middle column is centred on the screen.
		if((PlayerPrefs.HasKey ("Fase2Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase3);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase3);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase3());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// The sign changes here, so the fourth column starts at W/2 + half a cell. At 1280 width
		// that is 640 + 106.5 = 746.5, which is exactly where column 3 ends, so neighbouring tiles
		// touch with no gap.
		if((PlayerPrefs.HasKey ("Fase3Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase4);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase4);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase4());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase4Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase5);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase5);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase5());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 3.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// The second row begins at stage 6. The vertical multiplier drops from 3.5 to 2.5, moving
		// down one cell height: at 720 height, y = 360 - 90*2.5 = 135, which is where row 1 ends
		// (45 + 90).
		if((PlayerPrefs.HasKey ("Fase5Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase6);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase6);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase6());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase6Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase7);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase7);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase7());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase7Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase8);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase8);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase8());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase8Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase9);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase9);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase9());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase9Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase10);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase10);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase10());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 2.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// The third row (stages 11 to 15) uses a multiplier of 1.5, so at 720 height its tiles
		// span y = 225 to 315.
		if((PlayerPrefs.HasKey ("Fase10Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase11);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase11);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase11());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase11Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase12);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase12);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase12());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase12Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase13);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase13);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase13());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase13Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase14);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase14);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase14());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase14Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase15);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase15);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase15());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 1.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// The fourth row (stages 16 to 20) uses 0.5 above the centre. At 720 height its tiles span
		// y = 315 to 405, straddling the vertical middle of the screen.
		if((PlayerPrefs.HasKey ("Fase15Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase16);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase16);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase16());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase16Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase17);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase17);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase17());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase17Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase18);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase18);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase18());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase18Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase19);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase19);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase19());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase19Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase20);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase20);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase20());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 - (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// The fifth row switches to a plus sign, starting half a cell below the centre. At 720
		// height, y = 360 + 45 = 405, and it ends at 495, still above the tip panel, which starts
		// at y = 576.
		if((PlayerPrefs.HasKey ("Fase20Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase21);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase21);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase21());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 2.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase21Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase22);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase22);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase22());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase22Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase23);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase23);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase23());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 - (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		if((PlayerPrefs.HasKey ("Fase23Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase24);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase24);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase24());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 0.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// The last slot depends on "Fase24Comp". No key for stage 25's own completion is read
		// here, so the grid ends at 25 tiles.
		if((PlayerPrefs.HasKey ("Fase24Comp"))) {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), Fase25);
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), pontFase25);
			if(GUI.Button(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), string.Empty, estilo)) {
				fades.fadeIn = true;
				StartCoroutine_Auto(BotaoFase25());
			}
		}
		else {
			GUI.DrawTexture(new Rect((((int)((Screen.width)))) / 2 + (((int)((Screen.width)))) / 6 * 1.5f, (((int)((Screen.height)))) / 2 + (((int)((Screen.height)))) / 8 * 0.5f, (((int)((Screen.width)))) / 6, (((int)((Screen.height)))) / 8), FaseBloq);
		}
		// Dark box behind the tip, at the bottom-left. It is H/5 tall and starts at y = H - H/5.
		// Its width is also computed from the height: at 720 height, 360 + 144 = 504 pixels wide,
		// whatever the screen width.
		GUI.DrawTexture(new Rect(0, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 5), ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 5, (((int)((Screen.height)))) / 5), fundoNegro);
		// One-pixel line across the full screen width, along the top edge of the tip panel.
		GUI.DrawTexture(new Rect(0, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 5), (((int)((Screen.width)))), 1), bordaHoriz);
		// Caption placed W/25 from the left edge and H/5.5 above the bottom. At 1280x720 that is x
		// = 51 and y = 720 - 130.9 = 589.1, just inside the panel that starts at 576.
		GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 5.5f), (((int)((Screen.width)))) / 8, (((int)((Screen.height)))) / 24), "Dica:", interfaceScript.estiloMSG);
		// Exactly one of the following ten labels draws, the one matching the number Start stored.
		// All ten share one rectangle, so changing the panel layout means editing all ten.
		if((numeroRandomico == 1)) {
			// The tip rectangle keeps a W/25 margin on both sides. At 1280x720, x = 51, y = 720 -
			// 720/7 = 617.1, width = 1280 - 51*2 = 1178 and height = 80. Long sentences depend on
			// estiloMSG2 word-wrapping to fit this box.
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Ao completar cada fase voce ganha 1 TP (Ponto de Tripulaçao), que pode ser usado para desbloquear novas tropas.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 2)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Se nao estiver ganhando, tente uma nova estrategia: experimente outras tropas e veja como elas se saem", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 3)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Se a tatica defensiva nao estiver funcionando, tente investir em ataque.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 4)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Se estiver com dificuldades para vencer uma fase, tente acumular TPs em fases anteriores para liberar novas tropas.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 5)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Os poderes sao extremamente importantes nas fases mais dificeis do jogo. Tente guarda-los para esses momentos.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 6)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Pode ser mais eficiente utilizar o poder 'Provisao' em batalhas contra chefes do que em qualquer outro momento.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 7)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Voce so pode utilizar uma tropa do tipo [Elite] de cada vez. Portanto, pense em uma estrategia em torno dela.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 8)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "A tropa '[Elite] Incineradora' possui o maior poder destrutivo, mas tem uma recarga demorada. Vale a pena protege-la a todo custo.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 9)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "A tropa 'Hipnotizadora' e extremamente recomendada contra inimigos que fazem estragos quando se aproximam.", interfaceScript.estiloMSG2);
		}
		if((numeroRandomico == 10)) {
			GUI.Label(new Rect((((int)((Screen.width)))) / 25, ((((int)((Screen.height)))) - (((int)((Screen.height)))) / 7), (((int)((Screen.width)))) - (((int)((Screen.width)))) / 25 * 2, (((int)((Screen.height)))) / 9), "Cada fase exige a sua estrategia. Portanto, acostume-se com cada tropa e conheça o seu potencial.", interfaceScript.estiloMSG2);
		}
		// The back-button box sits flush with the right edge, W/7 wide and H/25 tall, starting
		// three quarters of the way down. At 1280x720, x = 1280 - 182 = 1098, y = 360 + 180 = 540
		// and the height is 28.
		GUI.DrawTexture(new Rect((((int)((Screen.width)))) - (((int)((Screen.width)))) / 7, ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 4, (((int)((Screen.width)))) / 7, (((int)((Screen.height)))) / 25), fundoNegro);
		// The top border is W/5 wide, wider than the W/7 box. Starting at the same x, it runs past
		// the right edge of the screen, so the part that shows ends at the screen edge.
		GUI.DrawTexture(new Rect((((int)((Screen.width)))) - (((int)((Screen.width)))) / 7, ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 4, (((int)((Screen.width)))) / 5, 1), bordaHoriz);
		// The bottom border is offset by the box height minus one, so the one-pixel line lies on
		// the box's last row. At 720 height that is y = 540 + 28 - 1 = 567.
		GUI.DrawTexture(new Rect((((int)((Screen.width)))) - (((int)((Screen.width)))) / 7, ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 4 + (((int)((Screen.height)))) / 25 - 1, (((int)((Screen.width)))) / 5, 1), bordaHoriz);
		// A one-pixel vertical line on the left edge of the box closes the frame. The right side
		// is the screen edge itself.
		GUI.DrawTexture(new Rect((((int)((Screen.width)))) - (((int)((Screen.width)))) / 7, ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 4, 1, (((int)((Screen.height)))) / 25), bordaVerti);
		// The label starts at W - W/7.7, a float division, which puts it slightly right of the box
		// edge. At 1280 width, 1280 - 166.2 = 1113.8 against the box at 1098, so the text sits
		// about 16 pixels in from the border.
		GUI.Label(new Rect((((int)((Screen.width)))) - (((int)((Screen.width)))) / 7.7f, ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 4, (((int)((Screen.width)))) / 7, (((int)((Screen.height)))) / 25), "Voltar", interfaceScript.estiloMSG);
		// The invisible button covers the whole box. Because || short-circuits, the button is
		// always processed first, and Escape is checked only when the button did not fire.
		// Input.GetKeyDown stays true for the whole frame in which the key went down, and this
		// check runs on each OnGUI call in that frame.
		if(GUI.Button(new Rect((((int)((Screen.width)))) - (((int)((Screen.width)))) / 7, ((((int)((Screen.height)))) / 2) + (((int)((Screen.height)))) / 4, (((int)((Screen.width)))) / 7, (((int)((Screen.height)))) / 25), string.Empty, interfaceScript.estiloMSG) || Input.GetKeyDown (KeyCode.Escape)) {
			// Same fade-then-load sequence as the stage buttons, but the coroutine goes to the
			// title scene instead of a stage.
			fades.fadeIn = true;
			StartCoroutine_Auto(BotaoVoltar());
		}
	}

	// Botoes
	public virtual IEnumerator BotaoFase1() {
		// Coroutine started from OnGUI when tile 1 is clicked. It plays the click sound at once,
		// waits for the fade length and then replaces the current scene. If that scene is unloaded
		// first, the coroutine stops along with this object.
		som.Play();
		// WaitForSeconds runs on scaled time, so the delay stretches or stalls with
		// Time.timeScale. The value is read from the Fades object when the wait starts, so a
		// change to tempoFade made during the wait has no effect.
		yield return new WaitForSeconds(fades.tempoFade);
		// Loads by scene name. The name must match a scene in the build settings exactly,
		// including the space. Loading replaces this scene, which destroys this object and ends
		// its GUI.
		Application.LoadLevel("Fase 1");
	}

	/// <summary>
	/// Same sequence as BotaoFase1, for tile 2: play the sound, wait tempoFade seconds, load "Fase
	/// 2".
	/// </summary>
	public virtual IEnumerator BotaoFase2() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 2");
	}

	public virtual IEnumerator BotaoFase3() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 3");
	}

	public virtual IEnumerator BotaoFase4() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 4");
	}

	/// <summary>
	/// Started by the last tile of the first row. The scene number in the string is what ties a
	/// tile to its level, so a renamed scene has to be renamed here too.
	/// </summary>
	public virtual IEnumerator BotaoFase5() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 5");
	}

	public virtual IEnumerator BotaoFase6() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 6");
	}

	public virtual IEnumerator BotaoFase7() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 7");
	}

	public virtual IEnumerator BotaoFase8() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 8");
	}

	public virtual IEnumerator BotaoFase9() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 9");
	}

	/// <summary>
	/// Started by tile 10, the last tile of the second row. Same sequence: play the sound, wait
	/// tempoFade seconds, load "Fase 10".
	/// </summary>
	public virtual IEnumerator BotaoFase10() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 10");
	}

	public virtual IEnumerator BotaoFase11() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 11");
	}

	public virtual IEnumerator BotaoFase12() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 12");
	}

	public virtual IEnumerator BotaoFase13() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 13");
	}

	public virtual IEnumerator BotaoFase14() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 14");
	}

	/// <summary>
	/// Started by tile 15, the last tile of the third row. Same sequence: play the sound, wait
	/// tempoFade seconds, load "Fase 15".
	/// </summary>
	public virtual IEnumerator BotaoFase15() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 15");
	}

	public virtual IEnumerator BotaoFase16() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 16");
	}

	public virtual IEnumerator BotaoFase17() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 17");
	}

	public virtual IEnumerator BotaoFase18() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 18");
	}

	public virtual IEnumerator BotaoFase19() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 19");
	}

	/// <summary>
	/// Started by tile 20, the last tile of the fourth row. Same sequence: play the sound, wait
	/// tempoFade seconds, load "Fase 20".
	/// </summary>
	public virtual IEnumerator BotaoFase20() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 20");
	}

	public virtual IEnumerator BotaoFase21() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 21");
	}

	public virtual IEnumerator BotaoFase22() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 22");
	}

	public virtual IEnumerator BotaoFase23() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 23");
	}

	public virtual IEnumerator BotaoFase24() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 24");
	}

	/// <summary>
	/// Started by tile 25, the bottom-right tile, which opens once "Fase24Comp" exists. Same
	/// sequence: play the sound, wait tempoFade seconds, load "Fase 25".
	/// </summary>
	public virtual IEnumerator BotaoFase25() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Fase 25");
	}

	/// <summary>
	/// Started by the "Voltar" button or by Escape. It plays the same sound, waits the same
	/// tempoFade delay and loads the title scene by name.
	/// </summary>
	public virtual IEnumerator BotaoVoltar() {
		som.Play();
		yield return new WaitForSeconds(fades.tempoFade);
		// The scene name must match a scene in the build settings exactly. This is the only way
		// back from the grid in the code shown.
		Application.LoadLevel("Tela Titulo");
	}

}
