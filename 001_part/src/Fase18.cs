/*
 * Runs one level: a timed run of tutorial images, then fifteen enemy waves in a fixed order, each
 * after the field has been clear for 3 seconds, and finally victory or defeat. Update drives Tempo
 * and OferecerAnuncio only once the shared interface script reports interfacePronta. OnGUI draws
 * from the flags those two methods set (comecou, msgs, mostrarPontos, mostrarDerrota,
 * mensagemAnuncio), so state flows from Update into the immediate-mode drawing. On a win the score
 * is computed once and its best value and grade are stored in PlayerPrefs. Navigation buttons
 * start coroutines that wait for the fade, adjust the Tripu counter and load a scene, while
 * pausing and the ad dialog freeze the level by setting Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fase18 : MonoBehaviour
{
    //Scripts de outros objetos
    public InterfaceScript interfaceScript;
    public ValoresJogador valoresJogador;
    /// <summary>
    /// Tempo, OnGUI and OferecerAnuncio read vida from both planets and both protections and
    /// dinheiroAtual from interfaceScript every frame, so these references must be assigned on the
    /// component before the level runs.
    /// </summary>
    public Planeta1 planeta1Script;
    public Planeta1 planeta2Script;
    public Protecao protecao1Script;
    public Protecao protecao2Script;
    /// <summary>
    /// Every navigation button raises fadeIn here, and each transition coroutine waits this
    /// object's tempoFade before loading a scene.
    /// </summary>
    public Fades fades;

    // Usadas na interface
    public Texture fundoLevas;
    /// <summary>
    /// The two border textures are stretched into 1-pixel strips to outline each fundoLevas panel:
    /// the side menu buttons and the score, defeat and ad dialogs.
    /// </summary>
    public Texture bordasBrncHor;
    public Texture bordasBrncVert;

    public Texture missaoCompleta;
    public Texture jogarNovamente;
    /// <summary>
    /// Besides the next-level button, this texture is also drawn as the resume icon while paused
    /// and as the accept icon in the ad dialog.
    /// </summary>
    public Texture proximaFase;

    public Texture botaoPause;
    public Texture sairDaFase;
    public Texture mostrarMenu;
    public Texture esconderMenu;

    public Texture iconPlaneta;
    public Texture iconPlaneta2;
    public Texture iconLevas;
    public Texture iconFundos;

    public GUIStyle estiloPontos;

    // Usados para controlar as oleadas
    public float tempo;
    public float tempoLevas;
    public float tempoSpawn;
    /// <summary>
    /// Scaled-time seconds since defeat: from 3 to 6 s the defeat image is shown, and after 6 s the
    /// defeat dialog appears.
    /// </summary>
    public float tempoPerdeu;

    // Usados em mensagens
    public int levas;
    /// <summary>
    /// Working copy of the PlayerPrefs Tripu counter, which the transition coroutines read,
    /// increase and write back.
    /// </summary>
    public int pontosTripu;

    // Imagens de tutorial
    public Texture msg1;
    public Texture msg2;
    public Texture msg3;
    public Texture msg4;
    public Texture msg5;
    public Texture msg6;

    /// <summary>
    /// Selects the full-width overlay drawn by OnGUI: 0 none, 1 to 5 the tutorial images msg1 to
    /// msg5, 6 missaoCompleta, 7 msg6 after defeat. It is only ever assigned, never cleared by a
    /// timeout, so each image stays up until the next assignment.
    /// </summary>
    public int msgs;

    // Booleanas básicas
    public bool comecou;
    /// <summary>
    /// Tracks only the menu's pause button. The ad dialog also sets timeScale to 0 but leaves this
    /// flag alone.
    /// </summary>
    public bool pause;
    /// <summary>
    /// Whether the right-hand menu column is expanded. When collapsed, only the small mostrarMenu
    /// tab is drawn.
    /// </summary>
    public bool menuOn;

    // Inimigos
    public GameObject inimigo1;
    public GameObject inimigo2;

    // Spawn por round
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
    public bool leva11;
    public bool leva12;
    public bool leva13;
    public bool leva14;
    public bool leva15;
    /// <summary>
    /// Set once, when all fifteen waves are cleared. It stops the tutorial windows and the ad
    /// offer, and it enables the score computation and the achievement check.
    /// </summary>
    public bool ganhou;
    /// <summary>
    /// Set when either planet's vida reaches 0 or below, and never cleared within the scene, so a
    /// reload is the only way back.
    /// </summary>
    public bool perdeu;

    // Controle de inimigos na cena
    public bool existeInimigo;
    /// <summary>
    /// Holds the one Inimigo-tagged object found by the last search. Together with existeInimigo it
    /// forms the field-clear detector in Tempo. Its destruction is noticed through
    /// UnityEngine.Object's bool conversion, which is false for null and for destroyed objects.
    /// </summary>
    public GameObject inimigoPresente;

    // Bool para mostrar tela com pontuação
    public bool mostrarPontos;

    // Bool para mostrar tela de derrota
    public bool mostrarDerrota;

    // Usado para detectar pontos e armazená-los
    public int pontuacao;
    /// <summary>
    /// The best stored score as read before this win. It is compared against the new score, so the
    /// stored grade label is only rewritten when this run beats it.
    /// </summary>
    public int pontuacaoAnterior;

    // Imagens de acordo com a pontuação
    public Texture pontuacaoBaixa;
    /// <summary>
    /// Grade images chosen in OnGUI: pontuacaoBaixa below 2000, this one from 2000 to 3499,
    /// pontuacaoAlta from 3500 up.
    /// </summary>
    public Texture pontuacaoMedia;
    public Texture pontuacaoAlta;

    // Usados na detecção de naves em cena
    public float tempoVerificar;
    /// <summary>
    /// tempoVerificar paces the Aeronave search to every 0.5 s. tempoTolerancia is the time since a
    /// ship was last found, and it must reach 2 s before low money can trigger the ad offer.
    /// </summary>
    public float tempoTolerancia;
    public GameObject naveEmCena;
    /// <summary>
    /// Opens the ad dialog. viuAnuncio then ends the offer for the rest of the scene, whether the
    /// player declined or was rewarded.
    /// </summary>
    public bool mensagemAnuncio;
    public bool viuAnuncio;

    // Usados no ReadyOrNot
    public bool confirmar;
    /// <summary>
    /// Rewritten by the ad dialog on every OnGUI pass to match the text shown: 1 grants 200 coins
    /// and 2 restores both planets to 100 vida. confirmar records that the player accepted.
    /// </summary>
    public int recompensa;

    // Usados na verificação de poder1
    public GameObject[] navesEmCena;
    /// <summary>
    /// Once true, the TiroEspecial scan stops for good, so conquistaLiberada keeps whatever value
    /// it held when a Poder1 clone was seen.
    /// </summary>
    public bool usouOutraNave;
    public bool conquistaLiberada;


    // Use this for initialization
    void Start()
    {
        // Public fields keep their serialized values, so the wave counter is forced back to 0 here
        // to let the first-wave check in Tempo fire.
        levas = 0;
        // Raises selecaoEstrategia on the shared interface script. The tutorial clock and the
        // waves do not advance until that script reports interfacePronta.
        interfaceScript.selecaoEstrategia = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The tutorial clock in Tempo therefore starts when the interface becomes ready, not at
        // scene load, and the defeat check and ad offer run only from then on.
        if (interfaceScript.interfacePronta)
        {
            Tempo();
            OferecerAnuncio();
        }
        // Scans only while waves run, so conquistaLiberada is frozen once victory or defeat clears
        // comecou.
        if (comecou)
            VerificarPoder1();
        // Grants achievement 13 at most once, because the HasKey test blocks repeats on later
        // frames and later plays. It needs VerificarPoder1 to have seen a TiroEspecial object
        // other than a Poder1 clone, and no Poder1 clone before that.
        if (ganhou && !PlayerPrefs.HasKey("Conquista13") && conquistaLiberada)
        {
            print("Conquista liberada!");
            // The Conquistas key is overwritten with 13, not increased.
            PlayerPrefs.SetInt("Conquistas", 13);
            PlayerPrefs.SetString("Conquista13", "Liberada");
        }
    }

    // Controla oleadas de inimigos
    public void Tempo()
    {
        // Variável usada nas condições seguintes
        bool teste = true;

        // Temporizador para as telas numeradas de tutorial
        tempo += 1 * Time.deltaTime;

        // The tutorial timeline runs on the scaled-time clock tempo and is skipped after victory,
        // because tempo is restarted then to time the completion image. Each window only assigns
        // msgs. For example, msg1 appears at 2 s and stays until 5 s, each later image lasts 1 s,
        // and at 9 s the overlays clear and the waves begin.
        if (ganhou == false)
        {
            // Tela de tutorial 1/6
            if (tempo >= 2 && tempo < 3)
            {
                // Time.deltaTime is 0 while timeScale is 0, so pausing and the ad dialog also hold
                // this timeline still.
                msgs = 1;
            }
            // Tela de tutorial 2/6
            if (tempo >= 5 && tempo < 6)
            {
                msgs = 2;
            }
            // Tela de tutorial 3/6
            if (tempo >= 6 && tempo < 7)
            {
                msgs = 3;
            }
            // Tela de tutorial 4/6
            if (tempo >= 7 && tempo < 8)
            {
                msgs = 4;
            }
            // Tela de tutorial 5/6
            if (tempo >= 8 && tempo < 9)
            {
                msgs = 5;
            }
            // Tela de tutorial 6/6 e início da fase
            if (tempo >= 9 && tempo < 10)
            {
                // Once comecou is true, the wave block below runs in this same call, so wave 1
                // spawns on the first frame of the 9 s window.
                comecou = true;
                msgs = 0;
            }
        }
        
        // Wave controller. Each frame it first updates the field-clear detector and then tests the
        // waves in order. Wave n needs levas equal to n-1, leva(n-1) set, leva(n) unset and
        // tempoSpawn of at least 3. Every spawn from wave 2 on resets tempoSpawn to 0, so at most
        // one of those waves can spawn per frame.
        if (comecou)
        {
            // Inicia contador de tempo que controlará as oleadas
            tempoLevas += 1 * Time.deltaTime;

            // Inicia a interface
            interfaceScript.interfaceBasica = true;

            // Controla oleadas de inimigos
            if (existeInimigo == false && inimigoPresente == false)
            {
                // Inicia o sistema de spawn rounds
                tempoSpawn += 1 * Time.deltaTime;
                // Detector, first state: nothing is tracked, so tempoSpawn counts up while the
                // search runs. Because the second state stops the counting and the third state
                // resets it, tempoSpawn reaches 3 only after 3 straight seconds with no Inimigo
                // found.
                inimigoPresente = GameObject.FindWithTag("Inimigo");

                // Victory comes once wave 15 has spawned and 3 s have passed with no Inimigo
                // found. The clock tempo restarts at 0 so the completion image shows for 3 s
                // before the score is computed.
                if (leva15 == teste && ganhou == false && tempoSpawn >= 3)
                {
                    // Todas as levas derrotadas
                    msgs = 6;
                    tempo = 0;
                    ganhou = true;
                    comecou = false;
                    // The HUD flag is re-raised on every frame while waves run, so clearing
                    // comecou on the same step is what keeps it off.
                    interfaceScript.interfaceBasica = false;
                }
            }
            else if (existeInimigo == false && inimigoPresente == true)
            {
                // Second state: an enemy was found on the previous frame, so it is marked as
                // present. tempoSpawn stops counting until that enemy is gone.
                existeInimigo = true;
            }
            else if (inimigoPresente == false)
            {
                // Third state: the tracked object was destroyed. The wait restarts from 0, and on
                // the next frame the search looks again for any remaining enemy.
                tempoSpawn = 0;
                existeInimigo = false;
            }

            // Primeiro round
            if (existeInimigo == false && levas == 0 && leva1 == false)
            {
                // Wave 1 has no tempoSpawn requirement. Its two inimigo1 are point-mirrored at
                // (3.2, 5.3) and (-3.2, -5.3), and most later waves keep that (x, y) and (-x, -y)
                // pairing.
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);

                leva1 = true;
                levas = 1;
            }

            // Segundo round
            if (existeInimigo == false && levas == 1 && leva1 == teste && leva2 == false && tempoSpawn >= 3)
            {
                // This reset also makes the next wave's 3-second wait count from this spawn, not
                // from any earlier clear period.
                tempoSpawn = 0;

                // Wave 2 has four inimigo1, two at each opposite corner: (3.2, 5.3) and (2.2, 5.3)
                // plus their negatives.
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);

                leva2 = true;
                levas = 2;
            }

            // Terceiro round
            if (existeInimigo == false && levas == 2 && leva2 == teste && leva3 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 3 repeats wave 2's positions and types.
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);

                leva3 = true;
                levas = 3;
            }

            // Quarto round
            if (existeInimigo == false && levas == 3 && leva3 == teste && leva4 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 4 uses the same four spots, with the inner pair at x ±2.2 changed to
                // inimigo2.
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);

                leva4 = true;
                levas = 4;
            }

            // Quinto round
            if (existeInimigo == false && levas == 4 && leva4 == teste && leva5 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 5 has six enemies: an inimigo2 at each corner with an inimigo1 next to it
                // along both edges.
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);

                leva5 = true;
                levas = 5;
            }

            // Sexto round
            if (existeInimigo == false && levas == 5 && leva5 == teste && leva6 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 6 has eight enemies, with each corner column extended one more step, to y
                // ±3.3.
                Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -3.3f), Quaternion.identity);

                leva6 = true;
                levas = 6;
            }

            // Sétimo round
            if (existeInimigo == false && levas == 6 && leva6 == teste && leva7 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 7 places all eight on the positive side. A column at x 3.2 runs from y -0.7
                // to 5.3 and one more enemy sits at (2.2, 5.3), with inimigo1 at both ends and
                // inimigo2 between them.
                Instantiate(inimigo1, new Vector2(3.2f, -0.7f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 1.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 2.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);

                leva7 = true;
                levas = 7;
            }

            // Oitavo round
            if (existeInimigo == false && levas == 7 && leva7 == teste && leva8 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 8 is wave 7 point-mirrored to the negative side, with the same types in the
                // same order.
                Instantiate(inimigo1, new Vector2(-3.2f, 0.7f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -0.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -1.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -2.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);

                leva8 = true;
                levas = 8;
            }

            // Nono round
            if (existeInimigo == false && levas == 8 && leva8 == teste && leva9 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 9 has ten enemies, five per corner, each forming an L from (3.2, 3.3) to
                // (1.2, 5.3). inimigo1 sits at the tips of each L and inimigo2 in between.
                Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(1.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo1, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -3.3f), Quaternion.identity);

                leva9 = true;
                levas = 9;
            }

            // Decimo round
            if (existeInimigo == false && levas == 9 && leva9 == teste && leva10 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 10 uses wave 9's ten positions, all inimigo1.
                Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(1.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo1, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -3.3f), Quaternion.identity);

                leva10 = true;
                levas = 10;
            }

            // Decimo primeiro round
            if (existeInimigo == false && levas == 10 && leva10 == teste && leva11 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 11 repeats wave 10 exactly.
                Instantiate(inimigo1, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(1.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo1, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -3.3f), Quaternion.identity);

                leva11 = true;
                levas = 11;
            }

            // Decimo segundo round
            if (existeInimigo == false && levas == 11 && leva11 == teste && leva12 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 12 uses the same ten positions, all inimigo2.
                Instantiate(inimigo2, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(1.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo2, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -3.3f), Quaternion.identity);

                leva12 = true;
                levas = 12;
            }

            // Decimo terceiro round
            if (existeInimigo == false && levas == 12 && leva12 == teste && leva13 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 13 has twelve inimigo2, with each L grown by one at the end of its column,
                // to y ±2.3.
                Instantiate(inimigo2, new Vector2(3.2f, 2.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(1.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo2, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -2.3f), Quaternion.identity);

                leva13 = true;
                levas = 13;
            }

            // Décimo quarto round
            if (existeInimigo == false && levas == 13 && leva13 == teste && leva14 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 14 has fourteen inimigo2, with each L also grown along its row, to x ±0.2.
                Instantiate(inimigo2, new Vector2(3.2f, 2.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(1.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(0.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo2, new Vector2(-0.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -2.3f), Quaternion.identity);

                leva14 = true;
                levas = 14;
            }

            // Décimo quinto round
            if (existeInimigo == false && levas == 14 && leva14 == teste && leva15 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;

                // Wave 15 repeats wave 14.
                Instantiate(inimigo2, new Vector2(3.2f, 2.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(1.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(0.2f, 5.3f), Quaternion.identity);

                Instantiate(inimigo2, new Vector2(-0.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-1.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -3.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -2.3f), Quaternion.identity);

                // Setting leva15 arms the victory test in the detector's first state. That test
                // can pass only on a later frame, after this wave has been absent for 3 s.
                leva15 = true;
                levas = 15;
            }
        }


        // Runs once, 3 s after victory. The three ranges below cover every integer and each one
        // sets mostrarPontos, so the += accumulation cannot repeat on a later frame.
        if (ganhou == true && mostrarPontos == false && tempo >= 3)
        {
            // GetInt returns 0 for a missing key, so a first win compares against 0. It is read
            // before PontosFase18 is written below, so the grade checks still see the old best.
            pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase18");

            msgs = 0;
            // Score is 5 per point of vida on both planets and both protections, plus 10 per coin.
            // For example, vida of 80, 60, 100 and 100 with 120 coins gives 400 + 300 + 500 + 500
            // + 1200 = 2900, which is a Media grade.
            pontuacao += (planeta1Script.vida * 5);
            pontuacao += (planeta2Script.vida * 5);
            pontuacao += (protecao1Script.vida * 5);
            pontuacao += (protecao2Script.vida * 5);
            pontuacao += (interfaceScript.dinheiroAtual * 10);

            // Keeps the best score: it is written on the first win or when beaten, while an equal
            // or lower run leaves it as is.
            if (!PlayerPrefs.HasKey("PontosFase18"))
            {
                PlayerPrefs.SetInt("PontosFase18", pontuacao);
            }
            else if (pontuacao > pontuacaoAnterior)
            {
                PlayerPrefs.SetInt("PontosFase18", pontuacao);
            }

            // Alta applies from 3500 up. The label is stored on the first win or when this run
            // beats the old best, and the score screen opens in every branch.
            if (pontuacao >= 3500)
            {
                if (!PlayerPrefs.HasKey("PontuacaoFase18"))
                {
                    PlayerPrefs.SetString("PontuacaoFase18", "Alta");

                    mostrarPontos = true;
                }
                else if (pontuacao > pontuacaoAnterior)
                {
                    PlayerPrefs.SetString("PontuacaoFase18", "Alta");
                    
                    mostrarPontos = true;
                }
                else
                {
                    mostrarPontos = true;
                }

            }
            // Media applies from 2000 to 3499, with the same storing rule as Alta.
            if (pontuacao >= 2000 && pontuacao < 3500)
            {
                if (!PlayerPrefs.HasKey("PontuacaoFase18"))
                {
                    PlayerPrefs.SetString("PontuacaoFase18", "Media");

                    mostrarPontos = true;
                }
                else if (pontuacao > pontuacaoAnterior)
                {
                    PlayerPrefs.SetString("PontuacaoFase18", "Media");

                    mostrarPontos = true;
                }
                else
                {
                    mostrarPontos = true;
                }
            }
            // Baixa applies below 2000 and is stored only when no grade label exists yet.
            if (pontuacao < 2000)
            {
                if (!PlayerPrefs.HasKey("PontuacaoFase18"))
                {
                    PlayerPrefs.SetString("PontuacaoFase18", "Baixa");

                    mostrarPontos = true;
                }
                else
                {
                    mostrarPontos = true;
                }
            }
        }

        // Verificando se perdeu
        if (planeta1Script.vida <= 0 || planeta2Script.vida <= 0)
        {
            // Only the two planets decide defeat. The protections' vida feeds only the score.
            perdeu = true;
        }
        // Mostrando mensagem de derrota
        if (perdeu == true)
        {
            // This block runs on every frame after defeat and after the tutorial block, so comecou
            // and the HUD stay off for the rest of the scene.
            comecou = false;
            interfaceScript.interfaceBasica = false;
            tempoPerdeu += 1 * Time.deltaTime;

            // After defeat, the current overlay stays for the first 3 s, then msgs 7 shows from 3
            // to 6 s.
            if (tempoPerdeu >= 3 && tempoPerdeu < 6)
            {
                msgs = 7;
            }
            else if (tempoPerdeu > 6)
            {
                // Past 6 s the overlay clears and OnGUI switches to the defeat dialog.
                msgs = 0;
                mostrarDerrota = true;
            }
        }
    }

    // Utilizado na interface
    public void OnGUI()
    {
        // Exibindo a interface de jogo
        if (interfaceScript.interfacePronta)
        {
            // The HUD is drawn only while waves run. Sizes are screen fractions: at 1920 px wide,
            // width/2 - width/2.1 puts the first box at about 46 px, width/2 - width/4.2 puts the
            // coin box at about 503 px, and the wave box starts at 960 px.
            if (comecou)
            {
                // Background boxes are width/6 by height/21, which at 1920×1080 is 320 by 51 px.
                // The fourth box sits in a second row at height/2 - height/2.4, about 90 px down.
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 6, Screen.height / 21), iconFundos);

                // Icons are width/15 wide, which is 128 px at 1920, over the left part of each
                // background. ScaleToFit keeps their aspect ratio.
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 15, Screen.height / 21), iconPlaneta2, ScaleMode.ScaleToFit);

                // Text starts width/13.9 into the box, about 138 px at 1920, so it begins about 10
                // px after the 128 px icon.
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + planeta1Script.vida + "", interfaceScript.estiloMSG2);
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + interfaceScript.dinheiroAtual + "", interfaceScript.estiloMSG2);
                // levas is the last wave spawned, so while wave n is in play the counter reads
                // n/15.
                GUI.Label(new Rect(Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + levas + "" + "/15", interfaceScript.estiloMSG2);

                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 6, Screen.height / 21), "" + planeta2Script.vida + "", interfaceScript.estiloMSG2);

                // The expanded menu is a column at the right edge, width/12 wide. At 1080 px tall
                // its rows start at 0, height/2 - height/2.3 ≈ 70, height/2 - height/2.7 = 140 and
                // height/2 - height/3.27 ≈ 210: restart, pause or resume, exit and collapse.
                if (menuOn)
                {
                    // Each row is a fundoLevas panel with 1-pixel strips drawn along its edges.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 18), bordasBrncVert);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);

                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, 1, Screen.height / 18), bordasBrncVert);

                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f + Screen.height / 18, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, 1, Screen.height / 18), bordasBrncVert);

                    // The collapse row is height/26 tall, the same height as the collapsed tab
                    // drawn when the menu is closed.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert);

                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente);
                    // Each button has an empty caption and uses the interface script's style,
                    // placed over the texture drawn just before it with the same rect, so that
                    // texture serves as its face.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG))
                    {
                        // The fade starts now, and the coroutine waits tempoFade before loading
                        // the scene.
                        fades.fadeIn = true;
                        StartCoroutine(BotaoJogarNovamente());
                    }

                    if (pause == false)
                    {
                        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
                        // Pausing sets timeScale to 0, which makes Time.deltaTime 0 and freezes
                        // every timer in Tempo and OferecerAnuncio. OnGUI keeps running, so this
                        // menu still responds.
                        if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
                        {
                            Time.timeScale = 0;
                            pause = true;
                        }
                    }
                    else
                    {
                        // While paused, this slot shows proximaFase as the resume icon, and Escape
                        // resumes as well.
                        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
                        if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || EscapePressionado())
                        {
                            Time.timeScale = 1;
                            pause = false;
                        }
                    }

                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
                    // Leaves for the world scene through BotaoSairFase. Without the score screen
                    // that path restores time and gives no reward.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG))
                    {
                        fades.fadeIn = true;
                        StartCoroutine(BotaoSairFase());
                    }

                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
                    // Collapsing only hides the column, and the pause state is kept as it is.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG))
                    {
                        menuOn = false;
                    }
                }
                else
                {
                    // The collapsed tab is a single width/12 by height/26 row at the top right,
                    // drawn with its own background, icon and borders.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);

                    // Escape opens the menu here. Since EscapePressionado hands out a press once
                    // per frame, the same press cannot also pause the game in a later OnGUI pass
                    // of that frame.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || EscapePressionado())
                    {
                        menuOn = true;
                    }
                }
            }

            // Sistema de tutorial, que mostra instruções na tela
            if (msgs == 1)
            {
                // Every overlay uses the same rect: full width, half the screen height, with the
                // top at height/2 - height/3, which is a sixth of the height. Overlays are drawn
                // only while interfacePronta holds.
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
            }
            if (msgs == 2)
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
            }
            if (msgs == 3)
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
            }
            if (msgs == 4)
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
            }
            if (msgs == 5)
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
            }
            if (msgs == 6)
            {
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
            }
            if (msgs == 7)
            {
                // msgs 7 is the defeat image and draws the msg6 texture.
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);
            }
        }
        // The score screen sits outside the interfacePronta check. It has a panel from width/4 to
        // 3·width/4 and from height/3 to 2·height/3, the grade image above it, the score and
        // reward text, and three outlined buttons.
        if (mostrarPontos == true)
        {
            // The four 1-pixel strips below outline the panel, and the right and bottom strips are
            // placed at its far edges.
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);

            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);

            // Button boxes start at width/2 - width/5, width/2 - width/20 and width/2 + width/10.
            // At 1920 px that is 576, 864 and 1152, each 192 wide. The - 1 keeps each right border
            // inside its box.
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9 + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 20 + Screen.width / 10 - 1, Screen.height / 2 + Screen.height / 9, 1, Screen.height / 25), bordasBrncVert);

            // The grade image uses the same thresholds as Tempo, so it matches the grade branch
            // that ran there.
            if (pontuacao >= 3500)
            {
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
            }
            if (pontuacao >= 2000 && pontuacao < 3500)
            {
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
            }
            if (pontuacao < 2000)
            {
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
            }

            // pontuacao holds the total computed once in Tempo.
            GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);

            // The reward shown matches what the coroutines add to Tripu: 3 on the first
            // completion, which also records Fase18Comp, and 1 once Fase18Comp exists.
            if (PlayerPrefs.HasKey("Fase18Comp"))
                GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
            else
                GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);

            // Each icon is width/15 wide inside a width/10 button and offset by width/5.5 instead
            // of width/5. At 1920 px the icon spans about 611 to 739 inside the 576 to 768 button,
            // close to centred.
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoJogarNovamente());
            }

            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
            // Escape goes through EscapePressionado here, so one press starts BotaoSairFase once.
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || EscapePressionado())
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoSairFase());
            }

            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
            // The middle button advances to the next level through BotaoProximaFase, which always
            // awards TP.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoProximaFase());
            }
        }

        // Mostrando mensagem de perda
        if (mostrarDerrota == true)
        {
            // The defeat dialog is a shorter panel from height/4 + height/5 with two button boxes.
            // Leaving from here adds no TP unless the score screen was reached, since both
            // coroutines award only when mostrarPontos is set.
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, Screen.height / 5.5f), fundoLevas);

            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 5 + Screen.height / 5.5f, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 5, 1, Screen.height / 5.5f), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);

            GUI.Label(new Rect(Screen.width / 2 - Screen.width / 7.5f, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Voce perdeu!", interfaceScript.estiloMSG);

            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), jogarNovamente);
            // Restarting reloads this level. If the score screen is not up, time is restored
            // first.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoJogarNovamente());
            }

            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoSairFase());
            }
        }

        if (mensagemAnuncio)
        {
            // OferecerAnuncio opens this dialog with timeScale at 0, and both buttons set it back
            // to 1.
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, Screen.height / 4.5f), fundoLevas);

            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 4 + Screen.height / 6.2f + Screen.height / 4.5f, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 4 + Screen.height / 6.2f, 1, Screen.height / 4.5f), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);

            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f + Screen.height / 25, Screen.width / 10, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 10 + Screen.width / 10 - 1, Screen.height / 4 + Screen.height / 3.1f, 1, Screen.height / 25), bordasBrncVert);

            // The text and recompensa are recomputed on each pass from the same money test
            // OferecerAnuncio uses, so the reward matches the reason shown. Low money with no ship
            // for 2 s gives 1, and otherwise the trigger was a planet at 50 vida or below, which
            // gives 2.
            if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2)
            {
                GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Voce nao tem mais tropas! Veja um anuncio para conseguir 200 moedas.", interfaceScript.estiloUI);
                recompensa = 1;
            }
            else
            {
                GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 4 + Screen.height / 5.3f, Screen.width / 2.05f, Screen.height / 9.5f), "Ha um planeta morrendo! Veja um anuncio para revitaliza-lo.", interfaceScript.estiloUI);
                recompensa = 2;
            }

            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), proximaFase);
            // Accepting sets MostrarAd to 1 and confirmar. The reward itself is granted later in
            // OferecerAnuncio, once MostrarAd reads 2.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                Time.timeScale = 1;
                PlayerPrefs.SetInt("MostrarAd", 1);

                confirmar = true;
                mensagemAnuncio = false;
            }

            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
            // Declining sets viuAnuncio, which ends all further offers in this scene.
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
            {
                Time.timeScale = 1;
                viuAnuncio = true;
                mensagemAnuncio = false;
            }
        }
    }

    /// <summary>
    /// Frame number of the last Escape press handed out, where -1 means none has been handed out
    /// yet.
    /// </summary>
    private int quadroEscape = -1;

    /// <summary>
    /// OnGUI runs several times per frame, once per event pass, and Input.GetKeyDown stays true for
    /// the whole frame. This lets only the first caller in a frame see the press. For example, with
    /// Escape in frame 500 and the menu collapsed, the tab's call returns true and stores 500,
    /// while the pause button's call in the next pass returns false.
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

    // Utilizado na transição para as próximas fases
    IEnumerator BotaoSairFase()
    {
        // With the score screen up, leaving counts as completing the level. After the fade, Tripu
        // gains 3 and Fase18Comp is recorded the first time, or gains 1 on later completions.
        // GetInt gives 0 if Tripu is missing.
        if (mostrarPontos == true)
        {
            if (PlayerPrefs.HasKey("Fase18Comp"))
            {
                yield return new WaitForSeconds(fades.tempoFade);

                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu++;
                PlayerPrefs.SetInt("Tripu", pontosTripu);
                // Save writes the prefs to disk before the scene changes.
                PlayerPrefs.Save();

                Application.LoadLevel("Mundo 1");
            }
            else
            {
                yield return new WaitForSeconds(fades.tempoFade);

                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu += 3;
                PlayerPrefs.SetInt("Tripu", pontosTripu);
                PlayerPrefs.SetString("Fase18Comp", "Completa");
                PlayerPrefs.Save();

                Application.LoadLevel("Mundo 1");
            }
        }
        else
        {
            // This path is reached from the pause menu or the defeat dialog, where timeScale may
            // be 0. WaitForSeconds counts scaled time, so the scale is restored first or the wait
            // would not end.
            Time.timeScale = 1;
            yield return new WaitForSeconds(fades.tempoFade);

            Application.LoadLevel("Mundo 1");
        }
    }

    // Utilizado na transição para as próximas fases
    IEnumerator BotaoJogarNovamente()
    {
        // Applies the same reward rule as BotaoSairFase, then reloads this level instead of the
        // world scene.
        if (mostrarPontos == true)
        {
            if (PlayerPrefs.HasKey("Fase18Comp"))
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
                PlayerPrefs.SetString("Fase18Comp", "Completa");
                PlayerPrefs.Save();

                Application.LoadLevel("Fase 18");
            }
        }
        else
        {
            // Restores time before the scaled wait, for the same reason as in BotaoSairFase.
            Time.timeScale = 1;
            yield return new WaitForSeconds(fades.tempoFade);

            Application.LoadLevel("Fase 18");
        }
    }

    // Utilizado na transição para as próximas fases
    IEnumerator BotaoProximaFase()
    {
        // Started only from the score screen, so it has no mostrarPontos test. It always awards
        // TP: 3 plus Fase18Comp the first time, 1 afterwards, then it loads the next level.
        if (PlayerPrefs.HasKey("Fase18Comp"))
        {
            yield return new WaitForSeconds(fades.tempoFade);

            pontosTripu = PlayerPrefs.GetInt("Tripu");
            pontosTripu++;
            PlayerPrefs.SetInt("Tripu", pontosTripu);
            PlayerPrefs.Save();

            Application.LoadLevel("Fase 19");
        }
        else
        {
            yield return new WaitForSeconds(fades.tempoFade);

            pontosTripu = PlayerPrefs.GetInt("Tripu");
            pontosTripu += 3;
            PlayerPrefs.SetInt("Tripu", pontosTripu);
            PlayerPrefs.SetString("Fase18Comp", "Completa");
            PlayerPrefs.Save();

            Application.LoadLevel("Fase 19");
        }
    }

    // Usado para oferecer ajuda ao jogador que está a ponto de perder ou não tem mais tropas
    // Após o uso do anúncio, o jogador volta automaticamente para o estado em que estava
    public void OferecerAnuncio()
    {
        // Offers help only while the outcome is still open and no ad has been seen or declined. It
        // runs from Update after interfacePronta, including during the tutorial.
        if (!perdeu && !viuAnuncio && !ganhou)
        {
            tempoVerificar += 1 * Time.deltaTime;
            // tempoTolerancia grows every frame and is reset only when a ship is found, so it
            // measures the time since an Aeronave was last seen, to within the 0.5 s polling step.
            tempoTolerancia += 1 * Time.deltaTime;

            // Polling every 0.5 s limits the tag search, and tempoVerificar restarts whether or
            // not a ship was found.
            if (tempoVerificar >= 0.5f)
            {
                // FindWithTag returns one matching object or null, so any single ship in the scene
                // counts.
                naveEmCena = GameObject.FindWithTag("Aeronave");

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

            // && binds tighter than ||, so this reads as (fewer than 40 coins and 2 s without a
            // ship) or either planet at 50 vida or below. For example, 30 coins, 1.5 s since the
            // last ship and planets at 80 and 70 gives false, and at 2 s it becomes true.
            if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || planeta1Script.vida <= 50 || planeta2Script.vida <= 50)
            {
                // Until the player accepts, every frame on which the condition holds re-freezes
                // time and reopens the dialog.
                if (!confirmar)
                {
                    Time.timeScale = 0;
                    mensagemAnuncio = true;
                }
                else if (PlayerPrefs.GetInt("MostrarAd") == 2)
                {
                    // The reward is checked only on frames where the trigger condition still
                    // holds. Resetting MostrarAd and setting viuAnuncio make it a one-time grant.
                    PlayerPrefs.SetInt("MostrarAd", 0);

                    if (recompensa == 1)
                        interfaceScript.dinheiroAtual += 200;
                    else
                    {
                        // With recompensa 2, both planets are set to 100 vida, whichever one was
                        // low.
                        planeta1Script.vida = 100;
                        planeta2Script.vida = 100;
                    }

                    // Stops every later offer and reward check in this scene.
                    viuAnuncio = true;
                }
            }
        }
    }

    // Verifica se há algum poder1 em cena desde o início do nível
    public void VerificarPoder1()
    {
        // After a Poder1 clone has been seen, the scan is skipped on every later frame, so
        // conquistaLiberada stays false.
        if (!usouOutraNave)
        {
            // Collects every active object tagged TiroEspecial. Update's achievement check needs a
            // scan that found one of these not named as a Poder1 clone.
            navesEmCena = GameObject.FindGameObjectsWithTag("TiroEspecial");
            // Within one scan, a Poder1 ends the scan with conquistaLiberada false; otherwise the
            // last object examined sets it. An empty scan leaves the flag as it was.
            foreach (GameObject n in navesEmCena)
            {
                // Unity names an instantiated copy after its prefab with (Clone) appended, so this
                // matches spawned Poder1 objects by name.
                if (n.name == "Poder1(Clone)")
                {
                    print("Conquista falhou!");
                    usouOutraNave = true;
                    conquistaLiberada = false;
                    break;
                }
                else
                    conquistaLiberada = true;
            }
        }
    }
}
