/*
 * Runs one level as a timed script: intro banners on a clock, then four enemy waves (three groups
 * of three and a boss), then either a scored victory or a defeat screen, both ending in a scene
 * load. Update calls Tempo, which drives the waves, messages and end states, and OferecerAnuncio,
 * which can pause the game to offer a reward, while VerificarNave13 tracks an achievement
 * condition. OnGUI only reads the flags these set (comecou, msgs, mostrarPontos, mostrarDerrota,
 * mensagemAnuncio) and starts the exit coroutines, which share the saindo guard. Scores, the
 * achievement, the reward currency and completion are kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase25 : MonoBehaviour
{
    //variaveis

    //outros scripts
    public InterfaceScript interfaceScript;
    public ValoresJogador valoresJogador;
    /// <summary>
    /// planeta1Script.vida is read for the HUD, the defeat check, the reward prompt trigger and the
    /// score, and is set to 100 when the planet reward is granted.
    /// </summary>
    public Planeta1 planeta1Script;
    /// <summary>
    /// Only protecaoScript.vida is used here, as part of the final score.
    /// </summary>
    public Protecao protecaoScript;
    /// <summary>
    /// fades.fadeIn is set before either exit coroutine starts, and fades.tempoFade is how long
    /// that coroutine waits before loading the next scene.
    /// </summary>
    public Fades fades;
    //texturas e estilos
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
    //o resto
    public float tempo;
    public float tempoLevas;
    /// <summary>
    /// Seconds spent with no enemy found; resets to 0 when a tracked enemy disappears or a wave
    /// spawns. Waves 2 to 4 and the victory check each need it to reach 3.
    /// </summary>
    public float tempoSpawn;
    /// <summary>
    /// Seconds since defeat; it chooses between the defeat banner (3 to 6) and the defeat panel
    /// (after 6).
    /// </summary>
    public float tempoPerdeu;
    /// <summary>
    /// Number of waves spawned so far, 0 to 4. The HUD shows it as levas/4, and each wave block
    /// checks it together with the previous wave's flag.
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
    /// Which full-width overlay OnGUI draws: 1 to 5 are the intro textures msg1 to msg5, 6 is
    /// missaoCompleta, 7 is msg6, and 0 draws nothing.
    /// </summary>
    public int msgs;
    /// <summary>
    /// True while the waves are running. It also gates the HUD, the in-game menu and the
    /// VerificarNave13 scan.
    /// </summary>
    public bool comecou;
    /// <summary>
    /// Mirrors Time.timeScale for the menu: true after the pause button sets it to 0, false after
    /// the same button sets it back to 1.
    /// </summary>
    public bool pause;
    public bool menuOn;
    public GameObject inimigo1;
    public GameObject inimigo2;
    public GameObject inimigo3;
    public GameObject boss;
    /// <summary>
    /// leva1 to leva4 become true as each wave spawns and never reset, so each wave spawns at most
    /// once per scene load.
    /// </summary>
    public bool leva1;
    public bool leva2;
    public bool leva3;
    public bool leva4;
    public bool leva5;
    public bool leva6;
    public bool leva7;
    /// <summary>
    /// Set when the boss wave is cleared. It stops the intro message timeline, starts the scoring
    /// step and turns off OferecerAnuncio.
    /// </summary>
    public bool ganhou;
    public bool perdeu;
    /// <summary>
    /// With inimigoPresente, a two-state tracker: false while searching for any "Inimigo"-tagged
    /// object, true while a found one is alive.
    /// </summary>
    public bool existeInimigo;
    /// <summary>
    /// Holds a single found enemy. Unity's null test is true for a destroyed object, so this reads
    /// as empty once that enemy dies, and a new search starts.
    /// </summary>
    public GameObject inimigoPresente;
    /// <summary>
    /// Set once the score has been computed and saved. It blocks a second scoring pass, shows the
    /// results panel, and makes the exit coroutines grant the reward.
    /// </summary>
    public bool mostrarPontos;
    public bool mostrarDerrota;
    /// <summary>
    /// Accumulated once at victory on top of its starting value; also picks the grade texture in
    /// OnGUI.
    /// </summary>
    public int pontuacao;
    /// <summary>
    /// Best stored score read before the new one is saved. PlayerPrefs.GetInt gives 0 when the key
    /// is missing.
    /// </summary>
    public int pontuacaoAnterior;
    public Texture pontuacaoBaixa;
    public Texture pontuacaoMedia;
    public Texture pontuacaoAlta;
    /// <summary>
    /// Counts up to 0.5 s between ship scans in OferecerAnuncio.
    /// </summary>
    public float tempoVerificar;
    /// <summary>
    /// Seconds since a ship was last found. A low-money prompt needs at least 2, so having no ships
    /// for a moment does not trigger it.
    /// </summary>
    public float tempoTolerancia;
    public GameObject naveEmCena;
    /// <summary>
    /// True while the reward prompt is drawn. OferecerAnuncio sets it together with Time.timeScale
    /// = 0.
    /// </summary>
    public bool mensagemAnuncio;
    /// <summary>
    /// Once true, OferecerAnuncio does nothing for the rest of the scene. It is set by declining
    /// the prompt or after the reward is granted.
    /// </summary>
    public bool viuAnuncio;
    /// <summary>
    /// Set by the prompt's accept button. From then on OferecerAnuncio stops showing the prompt and
    /// waits for the stored MostrarAd value to become 2.
    /// </summary>
    public bool confirmar;
    /// <summary>
    /// 1 means the reward is 200 money, 2 means the planet is restored to 100. OnGUI writes it
    /// while the prompt is drawn, and OferecerAnuncio reads it later.
    /// </summary>
    public int recompensa;
    public GameObject[] navesEmCena;
    /// <summary>
    /// Once true, VerificarNave13 stops scanning, so conquistaLiberada stays false for the rest of
    /// the scene.
    /// </summary>
    public bool usouOutraNave;
    /// <summary>
    /// Must be true at victory for Update to unlock the achievement.
    /// </summary>
    public bool conquistaLiberada;
    /// <summary>
    /// Shared by both exit coroutines, so only the first button press or Escape in a scene starts a
    /// load. Later presses during the fade exit at once.
    /// </summary>
    private bool saindo;
    /// <summary>
    /// Frame in which EscUmaVez last reported Escape. It starts at -1 so that no real frame count
    /// matches it at first.
    /// </summary>
    private int frameEsc = -1;

    //metodos do Unity
    public virtual void Start()
    {
        // Resets the wave counter. Setting selecaoEstrategia also switches on a mode in
        // interfaceScript.
        levas = 0;
        interfaceScript.selecaoEstrategia = true;
    }

    //aqui o update eh basicao mesmo
    public virtual void Update()
    {
        // Nothing in the level advances until interfaceScript reports interfacePronta.
        if (interfaceScript.interfacePronta)
        {
            Tempo();
            OferecerAnuncio();
        }

        if (comecou)
        {
            VerificarNave13();
        }
        //if conquista liberada
        if (ganhou && !PlayerPrefs.HasKey("Conquista15") && conquistaLiberada)
        {
            // The HasKey check makes this unlock happen only once across sessions. It needs a
            // victory, and conquistaLiberada must still be true at that frame.
            print("Conquista liberada!");
            PlayerPrefs.SetInt("Conquistas", 15);
            PlayerPrefs.SetString("Conquista15", "Liberada");
        }
    }
    //metodos do case
    /* aqui eh bastante simples, mensagens correm no comeco,
     * a partir do tempo 9 comecam a aparecer as leivas de inimigos ateh que eh completada a missao. 
    */
    public virtual void Tempo()
    {
        // Compared with the wave flags; since x is always true, leva4 == x has the same result as
        // leva4.
        bool x = true;

        // Uses scaled time, so while Time.timeScale is 0 (pause menu or reward prompt) the
        // timeline, waves and timers all freeze.
        tempo = tempo + (1 * Time.deltaTime);

        //mudando a msg
        if (!ganhou)
        {
            // Each window sets a value that stays until the next window, so msgs stays 1 from 2 s
            // until 5 s. The !ganhou guard matters because victory resets tempo to 0, and without
            // it these windows would replay.
            if (tempo >= 2 && tempo < 3)
            {
                msgs = 1;
            }

            if (tempo >= 5 && tempo < 6)
            {
                msgs = 2;
            }

            if (tempo >= 6 && tempo < 7)
            {
                msgs = 3;
            }

            if (tempo >= 7 && tempo < 8)
            {
                msgs = 4;
            }

            if (tempo >= 8 && tempo < 9)
            {
                msgs = 5;
            }

            // Set on every frame in [9, 10). msgs = 0 clears the last intro overlay as the waves
            // begin.
            if (tempo >= 9 && tempo < 10)
            {
                comecou = true;
                msgs = 0;
            }
        }

        if (comecou)
        {
            tempoLevas = tempoLevas + (1 * Time.deltaTime);
            // Shows the HUD provided by interfaceScript while waves run; victory and defeat turn
            // it back off.
            interfaceScript.interfaceBasica = true;

            //verifica se nao existe mais nenhum inimigo presente
            if (!existeInimigo)
            {
                if (!inimigoPresente)
                {
                    // FindWithTag is called on every frame while searching. Any "Inimigo" object
                    // it finds is stored, and existeInimigo becomes true on the next frame.
                    tempoSpawn = tempoSpawn + (1 * Time.deltaTime);
                    inimigoPresente = GameObject.FindWithTag("Inimigo");
                    // Victory: the boss has spawned and no enemy has been found for 3 s. tempo is
                    // reset so the scoring step below can time 3 s of missaoCompleta before
                    // showing points.
                    if (leva4 == x && !ganhou && tempoSpawn >= 3)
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
                    existeInimigo = true;
                }
            }
            else
            {
                if (!inimigoPresente)
                {
                    // The tracked enemy is gone, so the search and its 3 s wait start over. With
                    // several enemies alive, the search keeps finding the rest until none are
                    // left.
                    tempoSpawn = 0;
                    existeInimigo = false;
                }
            }

            //primeira leva de inimigos
            if (!existeInimigo && levas == 0 && !leva1)
            {
                // The first wave needs no wait and spawns on the first frame with comecou set. The
                // three spawns sit at x = 1, 0 and -1, at y = 5.3.
                Instantiate(inimigo1, new Vector2(1, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(0, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-1, 5.3f), Quaternion.identity);

                leva1 = true;
            
                levas = 1;
            }

            //segunda leva de inimigos
            if (!existeInimigo && levas == 1 && leva1 == x && !leva2)
            {
                // The 3 s wait counts from the moment the previous wave's last enemy stops being
                // found.
                if (tempoSpawn >= 3)
                {
                    // Resetting here makes the next wave wait a full 3 s even if the search has
                    // not yet picked up the new enemies.
                    tempoSpawn = 0;
                    Instantiate(inimigo2, new Vector2(1, 5.3f), Quaternion.identity);
                    Instantiate(inimigo2, new Vector2(0, 5.3f), Quaternion.identity);
                    Instantiate(inimigo2, new Vector2(-1, 5.3f), Quaternion.identity);
                
                    leva2 = true;
                
                    levas = 2;
                }
            }

            //terceira leva de inimigos
            if (!existeInimigo && levas == 2 && leva2 == x && !leva3)
            {
                if (tempoSpawn >= 3)
                {
                    tempoSpawn = 0;
                    Instantiate(inimigo3, new Vector2(1, 5.3f), Quaternion.identity);
                    Instantiate(inimigo3, new Vector2(0, 5.3f), Quaternion.identity);
                    Instantiate(inimigo3, new Vector2(-1, 5.3f), Quaternion.identity);
                    
                    leva3 = true;
                    
                    levas = 3;
                }
            }

            //bossao
            if (!existeInimigo && levas == 3 && leva3 == x && !leva4)
            {
                // The boss wave is a single spawn at x = 0. Setting leva4 is what later allows the
                // victory check to pass.
                if (tempoSpawn >= 3)
                {
                    tempoSpawn = 0;
                    Instantiate(boss, new Vector2(0, 5.3f), Quaternion.identity);
                    
                    leva4 = true;
                    
                    levas = 4;
                }
            }

        }

        if (ganhou)
        {
            if (!mostrarPontos)
            {
                // tempo was reset at victory, so scoring runs after about 3 s. !mostrarPontos
                // above keeps it from running again.
                if (tempo >= 3)
                {
                    // Read before any SetInt below, so every comparison in this block is against
                    // the previous best, not the new score.
                    pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase25");
                    msgs = 0;
                    // Each remaining resource is worth 10 points. For example, planet 100,
                    // protection 50 and money 200 give 1000 + 500 + 2000 = 3500, which is exactly
                    // the top-grade threshold.
                    pontuacao = pontuacao + (planeta1Script.vida * 10);
                    pontuacao = pontuacao + (protecaoScript.vida * 10);
                    pontuacao = pontuacao + (interfaceScript.dinheiroAtual * 10);
                    // The stored best score only rises: it is written the first time, then only
                    // when beaten.
                    if (!PlayerPrefs.HasKey("PontosFase25"))
                    {
                        PlayerPrefs.SetInt("PontosFase25", pontuacao);
                    }
                    else
                    {
                        if (pontuacao > pontuacaoAnterior)
                        {
                            PlayerPrefs.SetInt("PontosFase25", pontuacao);
                        }
                    }
                    // The tiers are 3500 and up, 2000 to 3499, and below 2000. Each branch sets
                    // mostrarPontos, so exactly one tier ends scoring.
                    if (pontuacao >= 3500)
                    {
                        if (!PlayerPrefs.HasKey("PontuacaoFase25"))
                        {//nunca ganhou, salvar como alta
                            PlayerPrefs.SetString("PontuacaoFase25", "Alta");
                            mostrarPontos = true;
                        }
                        else
                        { 
                            // The stored grade is replaced only together with a new best score, so
                            // replaying for a lower score keeps the earlier grade.
                            if (pontuacao > pontuacaoAnterior)
                            {
                                PlayerPrefs.SetString("PontuacaoFase25", "Alta");//salvar e deixar alta
                                mostrarPontos = true;
                            }
                            else
                            {//não deixar baixa
                                mostrarPontos = true;
                            }
                        }
                    }

                    if (pontuacao >= 2000 && pontuacao < 3500)
                    {
                        if (!PlayerPrefs.HasKey("PontuacaoFase25"))
                        {
                            PlayerPrefs.SetString("PontuacaoFase25", "Media");
                            mostrarPontos = true;
                        }
                        else
                        {
                            if (pontuacao > pontuacaoAnterior)
                            {
                                PlayerPrefs.SetString("PontuacaoFase25", "Media");
                                mostrarPontos = true;
                            }
                            else
                            {
                                mostrarPontos = true;
                            }
                        }
                    }

                    if (pontuacao < 2000)
                    {
                        if (!PlayerPrefs.HasKey("PontuacaoFase25"))
                        {
                            PlayerPrefs.SetString("PontuacaoFase25", "Baixa");
                            mostrarPontos = true;
                        }
                        else
                        {
                            // When a grade already exists, a low score never writes over it.
                            mostrarPontos = true;
                        }
                    }
                }
            }
        }
        
        //caso perca
        if (planeta1Script.vida <= 0)
        {
            // The planet dropping to 0 or below is the only defeat condition. It is checked every
            // frame, even after victory.
            perdeu = true;
        }
        
        if (perdeu)
        {
            // Stops the waves and hides the HUD on each frame after defeat.
            comecou = false;
            interfaceScript.interfaceBasica = false;
            tempoPerdeu = tempoPerdeu + (1 * Time.deltaTime);
            
            // The msg6 overlay (code 7) shows from 3 to 6 s after defeat. After 6 s the overlay
            // clears and the defeat panel appears.
            if (tempoPerdeu >= 3 && tempoPerdeu < 6)
            {
                msgs = 7;
            }
            else
            {
                if (tempoPerdeu > 6)
                {
                    msgs = 0;
                    mostrarDerrota = true;
                }
            }
        }

    }

    /* OnGUI bem simples tbm, dependendo do tipo de mensagem que quer se exibir na tela, ela eh exibida
     * por ali. Eh um sistema de controle de flag, entao eh sempre bem claro ver que mensagem vai ser
     * exibida.
    */
    public virtual void OnGUI()
    {
        // The HUD, menu and message overlays need interfacePronta. The results, defeat and prompt
        // panels below are drawn without it.
        if (interfaceScript.interfacePronta)
        {
            if (comecou)
            {//aqui os icons sempre vao andar ao lado de cada descricao do texto na posiçao 0,0
                // The three HUD slots start at x = w/2 - w/2.1 (about 0.024w), w/2 - w/4.2 (about
                // 0.262w) and w/2. On a 1920-wide screen that is roughly 46, 503 and 960 px, all
                // at the same top offset.
                GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2.1f,Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
                GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4.2f,Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);
                GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),iconFundos);

                // Icons are drawn w/15 wide and ScaleToFit keeps their aspect ratio inside that
                // box.
                GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2.1f,Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21),iconPlaneta,ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4.2f,Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21),interfaceScript.moeda,ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21),iconLevas,ScaleMode.ScaleToFit);

                GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/2.1f,Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21),iconPlaneta,ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/4.2f,Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21),interfaceScript.moeda,ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width/2,Screen.height/2-Screen.height/2.1f,Screen.width/15,Screen.height/21),iconLevas,ScaleMode.ScaleToFit);

                // Each value label is shifted right by w/13.9, a little more than the w/15 icon
                // width, so the text starts just past its icon.
                GUI.Label(new Rect(Screen.width/2-Screen.width/2.1f+Screen.width/13.9f,Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),string.Empty+planeta1Script.vida,interfaceScript.estiloMSG2);
                GUI.Label(new Rect(Screen.width/2-Screen.width/4.2f+Screen.width/13.9f,Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),string.Empty+interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
                // Four waves in total; levas counts 0 to 4.
                GUI.Label(new Rect(Screen.width/2+Screen.width/13.9f,Screen.height/2-Screen.height/2.1f,Screen.width/6,Screen.height/21),string.Empty+levas+"/4", interfaceScript.estiloMSG2);

                // The open menu is a column w/12 wide at the right edge. Each slot is a
                // background, 1-pixel white borders, an icon and an invisible button on top.
                if (menuOn)
                {
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,0,1,Screen.height/18),bordasBrncVert);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/18,Screen.width/12,1),bordasBrncHor);
                    
                    // Slot tops are 0, h/2 - h/2.3, h/2 - h/2.7 and h/2 - h/3.27. At h = 1080 that
                    // gives 0, about 70, 140 and 210 px; the first three are h/18 = 60 px tall, so
                    // they stack with small gaps.
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width / 12, Screen.height/2-Screen.height/2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.3f,Screen.width/12,1),bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.3f+Screen.height/18,Screen.width/12,1),bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.3f,1,Screen.height/18),bordasBrncVert);

                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.7f,Screen.width/12,Screen.height/18), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.7f,Screen.width/12,1),bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.7f+Screen.height/18,Screen.width/12,1),bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/2.7f,1,Screen.height/18),bordasBrncVert);

                    GUI.DrawTexture(new Rect(Screen.width-Screen.width / 12, Screen.height/2-Screen.height/3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/3.27f,Screen.width/12,1),bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/3.27f+Screen.height/26,Screen.width/12,1),bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/2-Screen.height/3.27f,1,Screen.height/26),bordasBrncVert);

                    // The button has empty text over the texture, so the texture is all the player
                    // sees and the button only catches clicks.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente);
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG))
                    {
                        fades.fadeIn = true;
                        StartCoroutine(BotaoJogarNovamente());
                    }
                    
                    if (!pause)
                    {
                        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
                        // EscUmaVez returns true for only one call per frame. When the menu is
                        // open, Escape reaches this pause toggle first, and the exit and hide
                        // checks below get false in that frame.
                        if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) 
                            || EscUmaVez())
                        {
                            // Freezing timeScale stops Tempo, the spawn timers and
                            // OferecerAnuncio's timers, because they all add Time.deltaTime.
                            Time.timeScale = 0;
                            pause = true;                        
                        }
                    }
                    else
                    {
                        // While paused this slot shows the proximaFase texture, and the same rect
                        // resumes the game.
                        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
                        if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) 
                            || EscUmaVez())
                        {
                            Time.timeScale = 1;
                            pause = false;                        
                        }                        
                    }

                    // The exit button fades and loads the world scene. It shares saindo with the
                    // restart button, so only one load starts.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), string.Empty, interfaceScript.estiloMSG) 
                        || EscUmaVez())
                    {
                        fades.fadeIn = true;
                        StartCoroutine(BotaoSairFase());
                    }

                    // Only a click reaches this in practice, because Escape is taken earlier in
                    // the same frame by the pause toggle.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG)
                        || EscUmaVez())
                    {
                        menuOn = false;
                    }
                }
                else
                {
                    // The collapsed menu is one shorter slot (h/26 tall) in the top-right corner.
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,0,1,Screen.height/26),bordasBrncVert);
                    GUI.DrawTexture(new Rect(Screen.width-Screen.width/12,Screen.height/26,Screen.width/12,1),bordasBrncHor);
                    // Escape opens the menu. Because EscUmaVez records the frame, the same key
                    // press cannot also pause in a later OnGUI pass of that frame.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), string.Empty, interfaceScript.estiloMSG)
                        || EscUmaVez())
                    {
                        menuOn = true;
                    }
                }
            }

            // Every overlay uses the same band: full width, from h/6 down, h/2 tall.
            if (msgs == 1)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),msg1);
            }
            if (msgs == 2)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),msg2);
            }
            if (msgs == 3)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),msg3);
            }
            if (msgs == 4)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),msg4);
            }
            if (msgs == 5)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),msg5);
            }
            if (msgs == 6)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),missaoCompleta);
            }
            if (msgs == 7)
            {
                GUI.DrawTexture(new Rect(0, Screen.height/2-Screen.height/3, Screen.width, Screen.height/2),msg6);
            }
        }

        // Results panel: a box from w/4 to 3w/4 and h/3 to 2h/3 with 1-pixel borders, plus two
        // button outlines w/10 wide, left and right of centre.
        if (mostrarPontos)
        {
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, Screen.height/3), fundoLevas);

            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, Screen.width/2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3, 1, Screen.height/3), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/3 + Screen.height/3, Screen.width/2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/3, 1, Screen.height/3), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9 + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/2 + Screen.height/9, 1, Screen.height/25), bordasBrncVert);
            
            // Uses the same 3500 and 2000 thresholds as the scoring step, so the texture matches
            // the stored grade for this run.
            if (pontuacao >= 3500)
            {
                GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoAlta);
            }
            if (pontuacao >= 2000 && pontuacao < 3500)
            {
                GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoMedia);
            }
            if (pontuacao < 2000)
            {
                GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/8, Screen.width/2, Screen.height/3), pontuacaoBaixa);
            }

            // The text matches what the exit coroutines grant: +1 when Fase25Comp already exists,
            // +3 on the first completion.
            if (PlayerPrefs.HasKey("Fase25Comp"))
            {
                GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
                GUI.Label(new Rect(Screen.width/3, Screen.height/2+Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
            }
            else
            {
                GUI.Label(new Rect(Screen.width/3, Screen.height/2, Screen.width/3, Screen.height/25), "Pontuacao: "+pontuacao, interfaceScript.estiloMSG);
                GUI.Label(new Rect(Screen.width/3, Screen.height/2+Screen.height/30, Screen.width/3, Screen.height/25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
            }

            // The icon is narrower (w/15) than the button (w/10) and slightly inset, so it sits
            // inside the outline drawn above.
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), jogarNovamente);

            if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoJogarNovamente());
            }

            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width / 8.7f, Screen.height/2 + Screen.height/9, Screen.width/15, Screen.height/25), sairDaFase);
            
            // Here Escape is read straight from Input, not through EscUmaVez. Repeated calls are
            // absorbed by the saindo guard in the coroutine.
            if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/2 + Screen.height/9, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) 
                || Input.GetKeyDown(KeyCode.Escape))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoSairFase());
            }
        }

        // Defeat panel: the same layout as the results panel, but shorter and lower, with no score
        // and no reward.
        if (mostrarDerrota)
        {
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, Screen.height/5.5f), fundoLevas);
            
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, Screen.width/2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/5 + Screen.height/5.5f, Screen.width/2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4 + Screen.height/5, 1, Screen.height/5.5f), bordasBrncVert);
            
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
            
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);

            // Centred text reporting the loss.
            GUI.Label(new Rect(Screen.width/2 - Screen.width/7.5f, Screen.height/2, Screen.width/3, Screen.height/25), "Voce perdeu!", interfaceScript.estiloMSG);

            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), jogarNovamente);
            if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoJogarNovamente());
            }

            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width / 8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
            // Escape here also leaves the level; the defeat path gives no reward, because
            // mostrarPontos stays false.
            if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) 
                || Input.GetKeyDown(KeyCode.Escape))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoSairFase());
            }
        }

        // Reward prompt, shown while OferecerAnuncio has the game paused.
        if (mensagemAnuncio)
        {
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, Screen.height/4.5f), fundoLevas);
            
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, Screen.width/2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/4, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/4 + Screen.width/2, Screen.height/4 + Screen.height/6.2f, 1, Screen.height/4.5f), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f + Screen.height/25, Screen.width/10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width/10 + Screen.width/10 - 1, Screen.height/4 + Screen.height/3.1f, 1, Screen.height/25), bordasBrncVert);

            //msg qual o premio e tal
            if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
            {
                // The money message appears only when low money is the trigger. Otherwise the
                // trigger was planet health, and the planet message is shown.
                GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
                // recompensa is written on each OnGUI pass, so it holds whichever condition was
                // true the last time the prompt was drawn.
                recompensa = 1;
            }
            else
            {
                GUI.Label(new Rect(Screen.width/3.9f, Screen.height/4 + Screen.height/5.3f, Screen.width/2.05f, Screen.height/9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
                recompensa = 2;
            }
            //gui branca de sim e nao ai

            GUI.DrawTexture(new Rect(Screen.width/2 - Screen.width/5.5f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), proximaFase);
            // Accept: resumes time, stores MostrarAd = 1 and sets confirmar. OferecerAnuncio then
            // waits for that stored value to become 2 before granting anything.
            if (GUI.Button(new Rect(Screen.width/2 - Screen.width/5, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG))
            {
                Time.timeScale = 1;
                // MostrarAd is the only link between this prompt and whatever shows the ad; this
                // class writes 1 and 0 and only waits for 2.
                PlayerPrefs.SetInt("MostrarAd", 1);
                confirmar = true;
                mensagemAnuncio = false;
            }

            GUI.DrawTexture(new Rect(Screen.width/2 + Screen.width / 8.7f, Screen.height/4 + Screen.height/3.1f, Screen.width/15, Screen.height/25), sairDaFase);
            // Decline (click or Escape): resumes time and sets viuAnuncio, which switches off
            // OferecerAnuncio for the rest of the scene, so the prompt never returns.
            if (GUI.Button(new Rect(Screen.width/2 + Screen.width/10, Screen.height/4 + Screen.height/3.1f, Screen.width/10, Screen.height/25), string.Empty, interfaceScript.estiloMSG) 
                || Input.GetKeyDown(KeyCode.Escape))
            {
                Time.timeScale = 1;
                viuAnuncio = true;
                mensagemAnuncio = false;
            }
        }
    }

    //coroutines
    public virtual IEnumerator BotaoSairFase()
    {
        // Only the first call per scene continues. Later button presses or Escape during the fade
        // end here.
        if (saindo) yield break;
        saindo = true;
        // WaitForSeconds uses scaled time, so if this were started while paused (timeScale 0) the
        // wait would never end and the scene would not load.
        Time.timeScale = 1;
        // mostrarPontos is true only after a scored victory, so only that path adds to the stored
        // "Tripu" total.
        if (mostrarPontos)
        {
            // Fase25Comp marks an earlier completion: replays add 1, and the first completion adds
            // 3 and then creates the key.
            if (PlayerPrefs.HasKey("Fase25Comp"))
            {
                // Waits the fade length before touching PlayerPrefs, so the reward is only added
                // when the load actually follows.
                yield return new WaitForSeconds(fades.tempoFade);
                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu = pontosTripu + 1;
                PlayerPrefs.SetInt("Tripu", pontosTripu);
                // Save writes the new total and the completion key before the scene changes.
                PlayerPrefs.Save();
                Application.LoadLevel("Mundo 1");
            }
            else
            {
                yield return new WaitForSeconds(fades.tempoFade);
                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu = pontosTripu + 3;
                PlayerPrefs.SetInt("Tripu", pontosTripu);
                PlayerPrefs.SetString("Fase25Comp", "Completa");
                PlayerPrefs.Save();
                Application.LoadLevel("Mundo 1");
            }
        }
        else
        {
            // Without a victory, the coroutine just waits out the fade and leaves, giving no
            // reward.
            yield return new WaitForSeconds(fades.tempoFade);
            Application.LoadLevel("Mundo 1");
        }
    }

    /// <summary>
    /// Same reward rules as BotaoSairFase, but it reloads this level instead of the world scene.
    /// The two share saindo, so pressing both buttons still grants the reward only once.
    /// </summary>
    public virtual IEnumerator BotaoJogarNovamente()
    {
        if (saindo) yield break;
        saindo = true;
        // As in BotaoSairFase, the pause menu's restart can call this while timeScale is 0, and
        // the scaled wait below needs time running again.
        Time.timeScale = 1;
        if (mostrarPontos)
        {
            if (PlayerPrefs.HasKey("Fase25Comp"))
            {
                yield return new WaitForSeconds(fades.tempoFade);
                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu = pontosTripu + 1;
                PlayerPrefs.SetInt("Tripu", pontosTripu);
                PlayerPrefs.Save();
                Application.LoadLevel("Fase 25");
            }
            else
            {
                yield return new WaitForSeconds(fades.tempoFade);
                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu = pontosTripu + 3;
                PlayerPrefs.SetInt("Tripu", pontosTripu);
                PlayerPrefs.SetString("Fase25Comp", "Completa");
                PlayerPrefs.Save();
                Application.LoadLevel("Fase 25");
            }
        }
        else
        {
            yield return new WaitForSeconds(fades.tempoFade);
            Application.LoadLevel("Fase 25");
        }
    }

    //metodo que oferece anuncio
    public virtual void OferecerAnuncio()
    {
        // The prompt logic runs only during play: not after defeat, not after victory, and never
        // again once the prompt has been declined or rewarded.
        if (!perdeu && !viuAnuncio && !ganhou)
        {//a flag tempoTolerancia protege o player de nao ter tropa na estreia e levar msg sem ter conhecimento
            tempoVerificar = tempoVerificar + (1 * Time.deltaTime);
            tempoTolerancia = tempoTolerancia + (1 * Time.deltaTime);
            // Scans every 0.5 s, not on every frame. Finding any "Aeronave"-tagged object resets
            // tempoTolerancia, so the low-money trigger needs about 2 s with no ship found.
            if (tempoVerificar >= 0.5f)
            {
                naveEmCena = GameObject.FindWithTag("Aeronave");//se tiver alguma nave, reseta todos pra nao funfar a msg
                if (naveEmCena != null)
                {
                    tempoTolerancia = 0;
                    tempoVerificar = 0;
                }
                else
                {
                    tempoVerificar = 0;
                }
            }
            // && binds tighter than ||, so this reads as (money below 40 and no ship for 2 s) or
            // (planet at 50 or less). For example, money 30 with tolerance 2.5 triggers it, and so
            // does planet 50 on its own.
            if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50)
            {
                // Before acceptance the prompt is re-armed on each frame the condition holds.
                // Pausing with timeScale 0 also freezes both timers above until a button resumes
                // time.
                if (!confirmar)
                {//se nao for confirmar nada, a msg vai aparecer so na primeira gen retirada de dinheiro
                    Time.timeScale = 0;
                    mensagemAnuncio = true;
                }
                else
                {
                    // After acceptance, the reward waits for the stored MostrarAd value to become
                    // 2. It is only checked while the trigger condition still holds.
                    if (PlayerPrefs.GetInt("MostrarAd") == 2)
                    {
                        // Resetting to 0 before granting the reward means the same stored value
                        // cannot be acted on twice.
                        PlayerPrefs.SetInt("MostrarAd", 0);
                        //da o premio adequado, 200 de dinheiro ou recarrega o planeta?
                        if (recompensa == 1)
                        {
                            // With recompensa 1, 200 is added to the current money, so 30 becomes
                            // 230. Any other value sets the planet to 100.
                            interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200;
                        }
                        else
                        {
                            planeta1Script.vida = 100;
                        }
                        //viu o anuncio
                        viuAnuncio = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called on every frame while comecou is set, until usouOutraNave is true.
    /// </summary>
    public virtual void VerificarNave13()
    {
        if (!usouOutraNave)
        {
            // With no ships found, the loop below does not run and conquistaLiberada keeps its
            // current value.
            navesEmCena = GameObject.FindGameObjectsWithTag("Aeronave");
            foreach (GameObject ua in navesEmCena)
            {
                // "Nave13(Clone)" is the name Unity gives an instance created from a prefab named
                // Nave13. Finding one fails the achievement for the whole scene and stops further
                // scans.
                if (ua.name == "Nave13(Clone)")
                {
                    print("Conquista falhou!");
                    usouOutraNave = true;
                    conquistaLiberada = false;
                    break;
                }
                else
                {
                    // Set by any other ship. So the achievement needs at least one such ship seen
                    // during play, and no "Nave13(Clone)" seen at any scan.
                    conquistaLiberada = true;
                }
            }
        }
    }

    /// <summary>
    /// OnGUI runs several times per frame (layout, repaint, input events), and Input.GetKeyDown
    /// stays true for that whole frame. This lets one Escape press drive at most one menu action.
    /// </summary>
    private bool EscUmaVez()
    {
        // The first caller in a frame gets true and stores the frame number. Any later call in the
        // same frame gets false.
        if (Input.GetKeyDown(KeyCode.Escape) && frameEsc != Time.frameCount)
        {
            frameEsc = Time.frameCount;
            return true;
        }
        return false;
    }
}
