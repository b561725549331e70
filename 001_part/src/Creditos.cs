/*
 * Shows a credits screen over a translucent panel, with a bordered "back" button in the
 * bottom-right corner and a column of credit labels. Clicking that button or pressing Escape sets
 * fades.fadeIn and starts BotaoVoltar. BotaoVoltar plays a sound, waits fades.tempoFade seconds,
 * then loads the "Tela Titulo" scene. Unless testando is set, OnGUI resizes the three label styles
 * from Screen.dpi on every GUI pass.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Creditos : MonoBehaviour {

	public		Fades			fades;
	public		InterfaceScript	interfaceScript;
	/// <summary>
	/// When true, OnGUI leaves the font sizes of estiloN, estilo and estilo2 as they are set in the
	/// inspector.
	/// </summary>
	public		bool			testando;
	public		Texture			fundoNegro;
	public		Texture			fundoTransp;
	public		Texture			bordaHoriz;
	public		Texture			bordaVerti;
	public		GUIStyle		estiloN;
	public		GUIStyle		estilo;
	public		GUIStyle		estilo2;
	public		AudioSource		som;

	public virtual void Start () {
	}
	
	public virtual void Update () {
		// Takes the same path as the on-screen back button: start the fade, then switch scenes
		// once the fade time has passed.
		if (Input.GetKeyDown(KeyCode.Escape)){
			fades.fadeIn = true;
			StartCoroutine(BotaoVoltar());
		}
	}
	
	public virtual void OnGUI () {
		if (testando == false){
			// The three height bands do not overlap, so exactly one divisor applies. At dpi 320, a
			// height of 1280 gives 32, a height of 900 gives 26 (26.67 truncated), and a height of
			// 720 gives 22.
			if (Screen.height >= 1200){
				estiloN.fontSize = (int)(Screen.dpi /10);
				estilo.fontSize = (int)(Screen.dpi /10);
				estilo2.fontSize = (int)(Screen.dpi /10);
			}
			if ((Screen.height < 1200) && (Screen.height >= 800)){
				estiloN.fontSize = (int)(Screen.dpi /12);
				estilo.fontSize = (int)(Screen.dpi /12);
				estilo2.fontSize = (int)(Screen.dpi /12);
			}
			if (Screen.height < 800){
				estiloN.fontSize = (int)(Screen.dpi /14);
				estilo.fontSize = (int)(Screen.dpi /14);
				estilo2.fontSize = (int)(Screen.dpi /14);
			}
		}
		
		// Centred panel that is width/1.2 wide and height/1.1 tall. For example, a 1200-pixel-wide
		// screen gives a panel 1000 wide starting at x 100.
		GUI.DrawTexture(new Rect((Screen.width/2) - (Screen.width/(1.2f)/2), (Screen.height/2) - (Screen.height/(1.1f)/2), Screen.width/(1.2f), Screen.height/(1.1f)), fundoTransp);
		// The button box sits flush with the right edge and is width/7 wide. Its top is at
		// height/2 + height/2.5 = 0.9·height, and it is height/25 tall, so a 1000-pixel-high
		// screen gives y 900 and height 40.
		GUI.DrawTexture(new Rect(Screen.width - (Screen.width/7), (Screen.height/2) + Screen.height/2.5f, Screen.width/7, Screen.height/25), fundoNegro);
		GUI.DrawTexture(new Rect(Screen.width - (Screen.width/7), (Screen.height/2) + Screen.height/2.5f, Screen.width/5, 1), bordaHoriz);
		// Subtracting 1 keeps this bottom line inside the box rather than just below it.
		GUI.DrawTexture(new Rect(Screen.width - (Screen.width/7), (Screen.height/2) + Screen.height/2.5f + Screen.height/25 - 1, Screen.width/5, 1), bordaHoriz);
		GUI.DrawTexture(new Rect(Screen.width - (Screen.width/7), (Screen.height/2) + Screen.height/2.5f, 1, Screen.height/25), bordaVerti);
		// Starting at width/7.7 from the right edge puts the caption slightly inside the box's
		// left edge at width/7.
		GUI.Label(new Rect(Screen.width - Screen.width/7.7f, (Screen.height/2) + Screen.height/2.5f, Screen.width/7, Screen.height/25), "Voltar", interfaceScript.estiloMSG);
		// The button has an empty caption and covers the same rect, so the label above is the
		// visible text and the button only catches the click.
		if (GUI.Button(new Rect(Screen.width - (Screen.width/7), (Screen.height/2) + Screen.height/2.5f, Screen.width/7, Screen.height/25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape)){
			fades.fadeIn = true;
			StartCoroutine(BotaoVoltar());
		}
		
		//CRÉDITOS
		GUI.Button(new Rect((Screen.width/2) - (Screen.width/6)/2, (Screen.height/3) - (Screen.height/4), Screen.width/6, Screen.height/23), "Creditos", interfaceScript.estiloMSG);
		
		// Rows start at height/6 and step down in multiples of height/23. Headings leave an extra
		// half row before them. For example, at height 920 a row is 40 pixels, so row 2.5 sits at
		// about 153 + 100 = 253.
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3), Screen.width/2, Screen.height/23), "Criado e desenvolvido por:", estiloN);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23, Screen.width/2, Screen.height/23), "Alex Exemplo", estilo);
		
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 2.5f, Screen.width/2, Screen.height/23), "Game design:", estiloN);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 3.5f, Screen.width/2, Screen.height/23), "Alex Exemplo", estilo);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 4.5f, Screen.width/2, Screen.height/23), "Maria Exemplo", estilo);
		
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 6, Screen.width/2, Screen.height/23), "Arte grafica:", estiloN);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 7, Screen.width/2, Screen.height/23), "Alex Exemplo", estilo);
		
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 8.5f, Screen.width/2, Screen.height/23), "Musica:", estiloN);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 9.5f, Screen.width/2, Screen.height/23), "Vertex Studio", estilo);
		// estilo2 is used for the source line under a name.
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 10.5f, Screen.width/2, Screen.height/23), "(vxstudio.ru/en)", estilo2);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 11.5f, Screen.width/2, Screen.height/23), "Paulo - Sons Exemplo", estilo);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 12.5f, Screen.width/2, Screen.height/23), "(Unity Asset Store)", estilo2);
		
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 14, Screen.width/2, Screen.height/23), "Efeitos sonoros", estiloN);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 15, Screen.width/2, Screen.height/23), "Lars Exemplo", estilo);
		GUI.Label(new Rect(Screen.width/4, (Screen.height/2) - (Screen.height/3) + Screen.height/23 * 16, Screen.width/2, Screen.height/23), "(www.efeitos-sonoros.example)", estilo2);
	}

	public virtual IEnumerator BotaoVoltar () {
		som.Play();
		// Waiting the fade duration lets the fade finish before the scene changes. WaitForSeconds
		// runs on scaled time.
		yield return new WaitForSeconds(fades.tempoFade);
		Application.LoadLevel("Tela Titulo");
	}
}
