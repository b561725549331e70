/*
 * Shows a one-time, two-page tutorial by freezing the game one second after fase1Script reports
 * comecou. While the PlayerPrefs key Tuto2 is absent, Update sets timeScale from exactly 1 to 0
 * once tempo reaches 1. OnGUI then draws the panel while timeScale is 0, and the button moves msgs
 * from 1 to 2. On page 2 the button or Escape stores the key and sets timeScale back to 1, so the
 * tutorial stays off while the key exists.
 */
using UnityEngine;

public class Tutorial2 : MonoBehaviour
{
    public InterfaceScript interfaceScript;
    public Fase1 fase1Script;
    public float tempo;
    public Texture fundoLevas, bordasBrncHor, bordasBrncVert, proximaFase, sairDaFase, img1, img2;
    public int msgs;
    public AudioSource som;

    void Start()
    {
        msgs = 1;
    }
    void Update()
    {
        // tempo grows only while fase1Script.comecou is true, so the one-second wait counts from
        // that point, not from scene start.
        if (fase1Script.comecou)
            tempo += 1 * Time.deltaTime;
        // With timeScale at 0, Time.deltaTime is 0, so tempo stops growing and this check cannot
        // fire again until play resumes.
        if (!PlayerPrefs.HasKey("Tuto2"))
        {
            if (Time.timeScale == 1)
            {
                if (tempo >= 1)
                    Time.timeScale = 0;
            }
        }
    }
    void OnGUI()
    {
        GUI.depth = 0;
        if (!PlayerPrefs.HasKey("Tuto2"))
        {
            // The panel shows whenever timeScale is 0 and Tuto2 is absent, not only after Update
            // froze the game.
            if (Time.timeScale == 0)
            {
                // At 1200x720 the panel is 800 wide from x = 200 and 360 high from y = 180; the
                // four 1-pixel textures draw its border.
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, Screen.width / 1.5f, Screen.height / 2), fundoLevas);
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, Screen.width / 1.5f, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, 1, Screen.height / 2), bordasBrncVert);
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 + Screen.height / 4, Screen.width / 1.5f, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect((Screen.width / 6) + (Screen.width / 1.5f), Screen.height / 2 - Screen.height / 4, 1, Screen.height / 2), bordasBrncVert);

                if (msgs == 1)
                    GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img1);
                if (msgs == 2)
                    GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img2);

                // The button frame is W/10 wide and centred, so at 1200x720 it is 120 wide from x
                // = 540, about 495.8 down, and 28 high.
                GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, 1, Screen.height / 25), bordasBrncVert);
                GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), (Screen.height / 2 + Screen.height / 5.3f) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect(((Screen.width / 2) - ((Screen.width / 10) / 2)) + (Screen.width / 10) - 1, Screen.height / 2 + Screen.height / 5.3f, 1, Screen.height / 25), bordasBrncVert);

                if (msgs == 1)
                    GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "1 - Selecione uma de suas tropas.", interfaceScript.estiloUI);
                if (msgs == 2)
                    GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "2 - Posicione-a para defender o planeta.", interfaceScript.estiloUI);

                // Only page 1 shows the next icon and button; they are W/15 and W/10 wide and
                // share the frame's position.
                if (msgs < 2)
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 15) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 15, Screen.height / 25), proximaFase);

                    if (GUI.Button(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
                    {
                        som.Play();
                        // Going from 1 to 2 lets the msgs == 2 block below draw the exit button in
                        // the same pass.
                        msgs += 1;
                    }
                }
                if (msgs == 2)
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 15) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 15, Screen.height / 25), sairDaFase);

                    // Escape works only on the last page and only while this panel is being drawn.
                    if (GUI.Button(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
                    {
                        som.Play();
                        // Storing Tuto2 turns off both Update and OnGUI, including in later runs
                        // where PlayerPrefs still holds the key.
                        PlayerPrefs.SetString("Tuto2", "Completo"); Time.timeScale = 1;
                    }
                }
            }
        }
    }
}
