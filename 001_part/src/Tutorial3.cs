/*
 * Shows a two-page tutorial panel, pausing the game about a second after the scene starts until
 * the player dismisses it. Update accumulates tempo and sets timeScale to 0 while the "Tuto3"
 * PlayerPrefs key is absent, and OnGUI draws the panel only while that key is absent and time is
 * paused. msgs holds the current page. The button moves it from 1 to 2, and on page 2 the button
 * or Escape saves the key and restores timeScale to 1, ending both the pause and the drawing.
 */
using UnityEngine;
using System;

[Serializable]
public class Tutorial3 : MonoBehaviour {

    public InterfaceScript interfaceScript;
    public float tempo;
    public Texture fundoLevas;
    public Texture bordasBrncHor;
    public Texture bordasBrncVert;
    public Texture proximaFase;
    public Texture sairDaFase;
    public Texture img1;
    public Texture img2;
    public int msgs;
    public AudioSource som;

	// Use this for initialization
	void Start ()
    {
        msgs = 1;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // tempo follows scaled time, so it stops growing once paused. At 0.016 seconds per frame
        // it reaches 1 after about 63 frames.
        tempo += 1 * Time.deltaTime;
        // Only pauses from normal speed. Once "Tuto3" exists this never fires again.
        if (!PlayerPrefs.HasKey("Tuto3") && Time.timeScale == 1 && tempo >= 1)
            Time.timeScale = 0;
    }

    void OnGUI()
    {
        GUI.depth = 0;
        // Both conditions are needed, so the panel vanishes as soon as the key is saved and time
        // resumes.
        if (!PlayerPrefs.HasKey("Tuto3") && Time.timeScale == 0)
        {
            //fundo branco
            GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, Screen.width / 1.5f, Screen.height / 2), fundoLevas);
            //bordas brancas
            GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, Screen.width / 1.5f, 1), bordasBrncHor);
            // The panel spans width w/6 to 5w/6 and height h/4 to 3h/4. On 1200x800 the integer
            // divisions give x 200, width 800, y 200, height 400.
            GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, 1, Screen.height / 2), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 + Screen.height / 4, Screen.width / 1.5f, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 6 + Screen.width / 1.5f, Screen.height / 2 - Screen.height / 4, 1, Screen.height / 2), bordasBrncVert);
            if (msgs == 1)
                GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img1);
            if (msgs == 2)
                GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img2);
            //botao
            //bordas brancas
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 10 / 2, Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, 1), bordasBrncHor);
            // The button frame is w/10 wide and centered, with its top at h/2 + h/5.3 and a height
            // of h/25. On 800 high that is about 551 and 32.
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 10 / 2, Screen.height / 2 + Screen.height / 5.3f, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 10 / 2, Screen.height / 2 + Screen.height / 5.3f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            // Subtracting 1 keeps the right border inside the frame.
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 10 / 2 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 5.3f, 1, Screen.height / 25), bordasBrncVert);
            if (msgs == 1)
                GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "1 - Voce pode comprar poderes especiais.", interfaceScript.estiloUI);
            if (msgs == 2)
                GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "2 - Depois de escolher o poder que quer, selecione 'Comprar'.", interfaceScript.estiloUI);
            if (msgs < 2)
            {
                // The icon is w/15 wide, centered within the wider w/10 button.
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 15 / 2, Screen.height / 2 + Screen.height / 5.3f, Screen.width / 15, Screen.height / 25), proximaFase);
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 / 2, Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
                {
                    som.Play();
                    // The next OnGUI pass shows page 2's image, text and exit icon.
                    msgs++;
                }
            }
            if (msgs == 2)
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 15 / 2, Screen.height / 2 + Screen.height / 5.3f, Screen.width / 15, Screen.height / 25), sairDaFase);
                // Escape dismisses only on page 2.
                if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 10 / 2, Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
                {
                    som.Play();
                    // Only HasKey is checked, so any stored value marks the tutorial done.
                    PlayerPrefs.SetString("Tuto3", "Completo");
                    Time.timeScale = 1;
                }
            }
        }
    }
}
