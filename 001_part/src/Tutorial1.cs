/*
 * Shows a one-time, three-page tutorial by freezing the game one second into play. Update adds
 * scaled time to tempo and, while the PlayerPrefs key Tuto1 is absent and timeScale is exactly 1,
 * sets timeScale to 0 once tempo reaches 1. OnGUI draws the panel whenever the key is absent and
 * timeScale is 0, and its button steps msgs from 1 to 3. On the last page the button or Escape
 * stores the key and sets timeScale back to 1, after which neither method does anything while the
 * key exists.
 */
using UnityEngine;

public class Tutorial1 : MonoBehaviour
{
    public InterfaceScript interfaceScript;
    /// <summary>
    /// Grows with Time.deltaTime, which is 0 while timeScale is 0, so it stops once the game is
    /// frozen.
    /// </summary>
    public float tempo;
    public Texture fundoLevas, bordasBrncHor, bordasBrncVert, proximaFase, sairDaFase, img1, img2, img3;
    public int msgs;
    public AudioSource som;

    void Start()
    {
        // msgs picks the page: 1 to 3, each with its own image and text.
        msgs = 1;
    }
    void Update()
    {
        tempo += 1 * Time.deltaTime;
        if (!PlayerPrefs.HasKey("Tuto1"))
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
        // A lower GUI.depth draws on top of OnGUI output from scripts with a higher depth.
        GUI.depth = 0;
        if (!PlayerPrefs.HasKey("Tuto1"))
        {
            // The panel shows whenever timeScale is 0 and the key is absent, not only after Update
            // froze the game.
            if (Time.timeScale == 0)
            {
                // The panel spans the middle two thirds of the width and half the height: at
                // 1200x720, x = 200, width 800, y = 180, height 360. The four 1-pixel textures
                // after it draw its border.
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, Screen.width / 1.5f, Screen.height / 2), fundoLevas);
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, Screen.width / 1.5f, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 - Screen.height / 4, 1, Screen.height / 2), bordasBrncVert);
                GUI.DrawTexture(new Rect(Screen.width / 6, Screen.height / 2 + Screen.height / 4, Screen.width / 1.5f, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect((Screen.width / 6) + (Screen.width / 1.5f), Screen.height / 2 - Screen.height / 4, 1, Screen.height / 2), bordasBrncVert);

                if (msgs == 1)
                    GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img1);
                if (msgs == 2)
                    GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img2);
                if (msgs == 3)
                    GUI.DrawTexture(new Rect(Screen.width / 5.8f, Screen.height / 2 - Screen.height / 4.2f, Screen.width / 1.52f, Screen.height / 2.5f), img3);

                // Frames the button, W/10 wide and centred: at 1200x720, x = 540, width 120, y is
                // about 495.8, height 28 because 720 / 25 is integer division. The right edge sits
                // at x + width - 1 so it stays inside.
                GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, 1, Screen.height / 25), bordasBrncVert);
                GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), (Screen.height / 2 + Screen.height / 5.3f) + (Screen.height / 25), Screen.width / 10, 1), bordasBrncHor);
                GUI.DrawTexture(new Rect(((Screen.width / 2) - ((Screen.width / 10) / 2)) + (Screen.width / 10) - 1, Screen.height / 2 + Screen.height / 5.3f, 1, Screen.height / 25), bordasBrncVert);

                if (msgs == 1)
                    GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "1 - Selecione um espaço de tropa.", interfaceScript.estiloUI);
                if (msgs == 2)
                    GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "2 - Selecione a tropa que quer usar.", interfaceScript.estiloUI);
                if (msgs == 3)
                    GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 - Screen.height / 4.5f, Screen.width / 2.05f, Screen.height / 9.5f), "3 - Selecione 'Escolher'.", interfaceScript.estiloUI);

                if (msgs < 3)
                {
                    // The icon is W/15 wide and centred; the button over it is as wide as the
                    // frame, has an empty label, and is drawn in the estiloMSG style.
                    GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 15) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 15, Screen.height / 25), proximaFase);

                    if (GUI.Button(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
                    {
                        som.Play();
                        // msgs is increased before the msgs == 3 check below, so after the second
                        // click the exit button is drawn in the same pass.
                        msgs += 1;
                    }
                }
                if (msgs == 3)
                {
                    GUI.DrawTexture(new Rect((Screen.width / 2) - ((Screen.width / 15) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 15, Screen.height / 25), sairDaFase);

                    if (GUI.Button(new Rect((Screen.width / 2) - ((Screen.width / 10) / 2), Screen.height / 2 + Screen.height / 5.3f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
                    {
                        som.Play();
                        // Storing Tuto1 makes Update and OnGUI skip all work from then on,
                        // including in later runs where PlayerPrefs still holds the key.
                        PlayerPrefs.SetString("Tuto1", "Completo"); Time.timeScale = 1;
                    }
                }
            }
        }
    }
}
