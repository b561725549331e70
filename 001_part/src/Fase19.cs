/*
 * Runs one wave-defence stage from start to finish: an intro banner sequence, fifteen scripted
 * enemy waves, a win or loss, score saving and an optional ad reward offer. Once the shared
 * interface reports it is ready, Update calls Tempo and then OferecerAnuncio every frame. OnGUI
 * mostly reads the flags and counters those two methods set (comecou, msgs, levas, mostrarPontos,
 * mostrarDerrota, mensagemAnuncio) and draws the HUD, side menu and panels to match. Waves form a
 * chain of boolean flags, and each one is unlocked only after the scene has held no object tagged
 * Inimigo for three seconds. Buttons start coroutines that wait for the fade time, raise the
 * stored Tripu total when the stage was won, and then load another scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Fase19 : MonoBehaviour
{
    /// <summary>
    /// Shared interface state. interfacePronta gates all per-frame work here, interfaceBasica is
    /// switched on while waves run, and dinheiroAtual is shown in the HUD, counted in the score and
    /// raised by the ad reward.
    /// </summary>
    public InterfaceScript interfaceScript;
    public ValoresJogador valoresJogador;
    public Planeta1 planeta1Script;
    public Planeta1 planeta2Script;
    /// <summary>
    /// Shield life only feeds the final score; the loss check looks at the two planets alone.
    /// </summary>
    public Protecao protecao1Script;
    public Protecao protecao2Script;
    /// <summary>
    /// Only fadeIn is set and tempoFade read here; every scene change waits tempoFade seconds so
    /// the fade can play before loading.
    /// </summary>
    public Fades fades;

    /// <summary>
    /// Panel background plus white strips; every box outline is built from separate rectangles one
    /// pixel wide or one pixel tall.
    /// </summary>
    public Texture fundoLevas, bordasBrncHor, bordasBrncVert;

    /// <summary>
    /// proximaFase is reused as the resume icon in the pause slot and as the accept icon in the ad
    /// prompt.
    /// </summary>
    public Texture missaoCompleta, jogarNovamente, proximaFase, botaoPause, sairDaFase, mostrarMenu, esconderMenu;
    /// <summary>
    /// Icons for the top-left HUD; iconFundos is the background drawn behind each HUD entry.
    /// </summary>
    public Texture iconPlaneta, iconPlaneta2, iconLevas, iconFundos;

    public GUIStyle estiloPontos;

    /// <summary>
    /// Timers in seconds, all advanced by Time.deltaTime, so they stop while Time.timeScale is 0.
    /// tempo drives the intro and the delay before scoring, tempoSpawn counts time with no tracked
    /// enemy, and tempoPerdeu counts time since a loss.
    /// </summary>
    public float tempo, tempoLevas, tempoSpawn, tempoPerdeu;
    /// <summary>
    /// Number of waves spawned so far, from 0 to 15. It is shown as n/15 in the HUD and, together
    /// with the leva flags, picks the next wave.
    /// </summary>
    public int levas;
    /// <summary>
    /// Working copy of the stored Tripu total, reloaded from PlayerPrefs before each increment.
    /// </summary>
    public int pontosTripu;

    /// <summary>
    /// msgs picks the banner OnGUI draws: 1 to 5 draw msg1 to msg5, 6 draws missaoCompleta, 7 draws
    /// msg6, and 0 draws none.
    /// </summary>
    public Texture msg1, msg2, msg3, msg4, msg5, msg6;
    public int msgs;
    /// <summary>
    /// comecou is true only while waves are running, pause mirrors the menu's Time.timeScale 0, and
    /// menuOn switches between the collapsed tab and the full side menu.
    /// </summary>
    public bool comecou, pause, menuOn;
    public GameObject inimigo1, inimigo2, inimigo3;
    /// <summary>
    /// One flag per wave, set when that wave spawns. Each wave's test needs the previous flag set
    /// and its own flag clear, so waves fire strictly in order and at most once each.
    /// </summary>
    public bool leva1, leva2, leva3, leva4, leva5, leva6, leva7, leva8, leva9, leva10, leva11, leva12, leva13, leva14, leva15;
    /// <summary>
    /// existeInimigo is true while inimigoPresente holds a live enemy found by tag. That reference
    /// tracks a single enemy, not the whole wave.
    /// </summary>
    public bool ganhou, perdeu, existeInimigo;
    public GameObject inimigoPresente;

    public bool mostrarPontos, mostrarDerrota;
    /// <summary>
    /// pontuacao is summed once on victory. pontuacaoAnterior holds the best score saved before
    /// this run.
    /// </summary>
    public int pontuacao, pontuacaoAnterior;
    public Texture pontuacaoBaixa, pontuacaoMedia, pontuacaoAlta;

    /// <summary>
    /// tempoVerificar spaces the aircraft search to every half second. tempoTolerancia is the time
    /// since a search last found an object tagged Aeronave.
    /// </summary>
    public float tempoVerificar, tempoTolerancia;
    public GameObject naveEmCena;
    /// <summary>
    /// mensagemAnuncio shows the ad prompt. viuAnuncio ends all offers for this run once the ad is
    /// declined or rewarded. confirmar records that the player accepted and a reward is still
    /// waiting.
    /// </summary>
    public bool mensagemAnuncio, viuAnuncio, confirmar;
    /// <summary>
    /// 1 grants money and 2 restores planet life. OnGUI sets it from the same test that picks the
    /// prompt text.
    /// </summary>
    public int recompensa;

    /// <summary>
    /// Resets the wave count and sets selecaoEstrategia on the shared interface; the other fields
    /// keep their serialized values.
    /// </summary>
    public virtual void Start()
    {
        levas = 0;
        interfaceScript.selecaoEstrategia = true;
    }


    /// <summary>
    /// Nothing advances until interfacePronta is true, so the intro clock starts from that moment.
    /// Tempo runs first, so on the frame a loss or win is flagged OferecerAnuncio already sees it
    /// and makes no offer.
    /// </summary>
    public virtual void Update()
    {
        if (interfaceScript.interfacePronta == true)
        {
            Tempo();
            OferecerAnuncio();
        }
    }

    /// <summary>
    /// Runs the stage timeline in four parts each frame: intro banners until the stage is won, wave
    /// spawning while comecou is set, one-time scoring after a win, and loss handling. verdadeiro
    /// is only a local true used in the flag comparisons.
    /// </summary>
    public virtual void Tempo()
    {
        bool verdadeiro = true;
        tempo += 1 * Time.deltaTime;
        if (ganhou == false)
        {
            // Intro banners follow one-second windows of tempo. No window covers 3 to 5 s, so
            // banner 1 stays up from 2 s until 5 s. The block is skipped after a win because tempo
            // is reset to 0 then, which would otherwise replay the banners.
            if (tempo >= 2 && tempo < 3)
                msgs = 1;

            if (tempo >= 5 && tempo < 6)
                msgs = 2;
            if (tempo >= 6 && tempo < 7)
                msgs = 3;
            if (tempo >= 7 && tempo < 8)
                msgs = 4;
            if (tempo >= 8 && tempo < 9)
                msgs = 5;
            // Waves start only if at least one frame lands between 9 and 10 s. comecou then stays
            // true until a win or loss turns it off.
            if (tempo >= 9 && tempo < 10)
            {
                comecou = true;
                msgs = 0;
            }
        }
        if (comecou == true)
        {
            tempoLevas += 1 * Time.deltaTime;
            // Set on every frame while waves run; the win and loss paths clear it again.
            interfaceScript.interfaceBasica = true;
            // Enemy tracking. With no tracked enemy, tempoSpawn grows and the scene is searched by
            // tag each frame. When a search finds one, existeInimigo becomes true on the next
            // frame through the else branch.
            if (existeInimigo == false)
            {
                if (!inimigoPresente)
                {
                    tempoSpawn += 1 * Time.deltaTime;
                    // FindWithTag returns one matching object or null. Only that object is
                    // watched, so the stage counts as clear only when a search finds no enemy at
                    // all.
                    inimigoPresente = GameObject.FindWithTag("Inimigo");
                    // Victory needs wave 15 spawned and no enemy found for 3 s. Resetting tempo to
                    // 0 restarts the clock that delays scoring by another 3 s.
                    if (leva15 == verdadeiro && ganhou == false && tempoSpawn >= 3)
                    {
                        msgs = 6;
                        tempo = 0;
                        ganhou = true;
                        comecou = false;
                        interfaceScript.interfaceBasica = false;
                    }
                }
                else
                    existeInimigo = true;
            }
            else
            {
                // The tracked enemy is gone: a destroyed Unity object tests as null here. Clearing
                // existeInimigo sends the next frame back to searching, and tempoSpawn restarts so
                // the 3 s gap is measured from this point.
                if (!inimigoPresente)
                {
                    tempoSpawn = 0;
                    existeInimigo = false;
                }
            }
            // Wave 1 spawns on the first running frame with no 3 s wait: four inimigo1 at the
            // corners (±3.2, ±5.3). Wave 2 repeats this layout.
            if (existeInimigo == false && levas == 0 && leva1 == false)
            {
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva1 = true;
                levas = 1;
            }
            // Each later wave needs levas equal to its number minus one, the previous flag set, no
            // tracked enemy and tempoSpawn of at least 3. Resetting tempoSpawn to 0 inside the
            // block stops the next wave's test, which runs later in the same frame, from also
            // passing.
            if (existeInimigo == false && levas == 1 && leva1 == verdadeiro && leva2 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva2 = true;
                levas = 2;
            }
            // Waves 3 and 4 use the four corner inimigo1 plus two inimigo2 at mid-height (±3.2,
            // 0).
            if (existeInimigo == false && levas == 2 && leva2 == verdadeiro && leva3 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva3 = true;
                levas = 3;
            }
            if (existeInimigo == false && levas == 3 && leva3 == verdadeiro && leva4 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva4 = true;
                levas = 4;
            }
            // Waves 5 and 6 put six inimigo3 on the same six points as waves 3 and 4.
            if (existeInimigo == false && levas == 4 && leva4 == verdadeiro && leva5 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo3, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva5 = true;
                levas = 5;
            }
            if (existeInimigo == false && levas == 5 && leva5 == verdadeiro && leva6 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo3, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva6 = true;
                levas = 6;
            }
            // Waves 7 and 8 mix all three types on those six points. Wave 7 puts inimigo3 at the
            // top corners and inimigo1 at the bottom; wave 8 swaps them.
            if (existeInimigo == false && levas == 6 && leva6 == verdadeiro && leva7 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo3, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva7 = true;
                levas = 7;
            }
            if (existeInimigo == false && levas == 7 && leva7 == verdadeiro && leva8 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(3.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 5.3f), Quaternion.identity);
                leva8 = true;
                levas = 8;
            }
            // Wave 9 gathers at the top: inimigo1 and inimigo2 on (±2.2, 5.3) and (±3.2, 4.3), and
            // inimigo3 at (±3.2, 0). Wave 10 mirrors this to the bottom with negative y.
            if (existeInimigo == false && levas == 8 && leva8 == verdadeiro && leva9 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
                leva9 = true;
                levas = 9;
            }
            if (existeInimigo == false && levas == 9 && leva9 == verdadeiro && leva10 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                leva10 = true;
                levas = 10;
            }
            // Waves 11 and 12 are identical, with ten enemies: four inimigo1 in the top cluster,
            // four inimigo2 in the bottom cluster, and two inimigo3 at (±3.2, 0).
            if (existeInimigo == false && levas == 10 && leva10 == verdadeiro && leva11 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
                leva11 = true;
                levas = 11;
            }
            if (existeInimigo == false && levas == 11 && leva11 == verdadeiro && leva12 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
                leva12 = true;
                levas = 12;
            }
            // Waves 13 and 14 also have ten enemies: six inimigo1, two inimigo2 at (±3.2, 0) and
            // two inimigo3. The inimigo3 sit at (2.2, ±5.3) in wave 13 and at (-3.2, ±4.3) in wave
            // 14.
            if (existeInimigo == false && levas == 12 && leva12 == verdadeiro && leva13 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo3, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
                leva13 = true;
                levas = 13;
            }
            if (existeInimigo == false && levas == 13 && leva13 == verdadeiro && leva14 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, 0), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 4.3f), Quaternion.identity);
                leva14 = true;
                levas = 14;
            }
            // The final wave has twelve enemies: the wave 11 layout with the two middle inimigo3
            // split into four at (±3.2, ±1). Setting leva15 arms the victory test above, which
            // fires once this wave has been clear for 3 s.
            if (existeInimigo == false && levas == 14 && leva14 == verdadeiro && leva15 == false && tempoSpawn >= 3)
            {
                tempoSpawn = 0;
                Instantiate(inimigo1, new Vector2(2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(3.2f, 4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, 1), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(3.2f, -1), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(-3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(2.2f, -5.3f), Quaternion.identity);
                Instantiate(inimigo2, new Vector2(3.2f, -4.3f), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, 1), Quaternion.identity);
                Instantiate(inimigo3, new Vector2(-3.2f, -1), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-2.2f, 5.3f), Quaternion.identity);
                Instantiate(inimigo1, new Vector2(-3.2f, 4.3f), Quaternion.identity);
                leva15 = true;
                levas = 15;
            }
        }
        // Scoring runs once, 3 s after victory. Every branch below sets mostrarPontos, which stops
        // the += lines from adding again on later frames. Example: planets and shields at 100 life
        // each give 4 × 100 × 5 = 2000, and 150 coins add 150 × 10 = 1500, for a total of 3500,
        // the lowest Alta score.
        if (ganhou == true && mostrarPontos == false && tempo >= 3)
        {
            // Read before the best score can be overwritten below, so the later comparisons are
            // against the previous best and not this run's score. GetInt gives 0 when the key is
            // absent.
            pontuacaoAnterior = PlayerPrefs.GetInt("PontosFase19");
            msgs = 0;
            pontuacao += planeta1Script.vida * 5;
            pontuacao += planeta2Script.vida * 5;
            pontuacao += protecao1Script.vida * 5;
            pontuacao += protecao2Script.vida * 5;
            pontuacao += interfaceScript.dinheiroAtual * 10;
            // The numeric best is stored only when none exists yet or this run beats it.
            if (PlayerPrefs.HasKey("PontosFase19") == false)
                PlayerPrefs.SetInt("PontosFase19", pontuacao);
            else
            if (pontuacao > pontuacaoAnterior)
                PlayerPrefs.SetInt("PontosFase19", pontuacao);
            // Grade bands: 3500 and above is Alta, 2000 to 3499 is Media, below 2000 is Baixa. A
            // stored grade string is replaced only when this run also beats the stored numeric
            // best.
            if (pontuacao >= 3500)
            {
                if (PlayerPrefs.HasKey("PontuacaoFase19") == false)
                {
                    PlayerPrefs.SetString("PontuacaoFase19", "Alta");
                    mostrarPontos = true;
                }
                else
                if (pontuacao > pontuacaoAnterior)
                {
                    PlayerPrefs.SetString("PontuacaoFase19", "Alta");
                    mostrarPontos = true;
                }
                else
                    mostrarPontos = true;
            }
            if (pontuacao >= 2000 && pontuacao < 3500)
            {
                if (PlayerPrefs.HasKey("PontuacaoFase19") == false)
                {
                    PlayerPrefs.SetString("PontuacaoFase19", "Media");
                    mostrarPontos = true;
                }
                else
                if (pontuacao > pontuacaoAnterior)
                {
                    PlayerPrefs.SetString("PontuacaoFase19", "Media");
                    mostrarPontos = true;
                }
                else
                    mostrarPontos = true;
            }
            // A Baixa grade is written only when no grade has been saved yet, so it never replaces
            // a stored Alta or Media.
            if (pontuacao < 2000)
            {
                if (PlayerPrefs.HasKey("PontuacaoFase19") == false)
                {
                    PlayerPrefs.SetString("PontuacaoFase19", "Baixa");
                    mostrarPontos = true;
                }
                else
                    mostrarPontos = true;
            }
        }
        // Either planet reaching zero life or below counts as a loss; shield life is not checked.
        if (planeta1Script.vida <= 0 || planeta2Script.vida <= 0)
            perdeu = true;
        // After a loss the waves stop at once. Banner 7 shows from 3 to 6 s and the defeat panel
        // from 6 s on; at exactly 6.0 neither branch matches and msgs keeps its value for that
        // frame.
        if (perdeu == true)
        {
            comecou = false;
            interfaceScript.interfaceBasica = false;
            tempoPerdeu += 1 * Time.deltaTime;
            if (tempoPerdeu >= 3 && tempoPerdeu < 6)
                msgs = 7;
            else
                if (tempoPerdeu > 6)
            {
                msgs = 0;
                mostrarDerrota = true;
            }
        }
    }

    /// <summary>
    /// Draws from the state that Tempo and OferecerAnuncio keep. It changes state only through its
    /// buttons, which pause, toggle the menu, answer the ad prompt or start a coroutine that
    /// changes scene. OnGUI can run several times per frame, once per GUI event.
    /// </summary>
    public virtual void OnGUI()
    {
        if (interfaceScript.interfacePronta == true)
        {
            // Top-left HUD, drawn only while waves run: planet 1 life, coins and waves n/15 on the
            // first row, planet 2 life below. On a 1920×1080 screen the first row starts at x =
            // 960 − 1920/2.1 ≈ 45.7 and y = 540 − 1080/2.1 ≈ 25.7.
            if (comecou == true)
            {
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 6, Screen.height / 21), iconFundos);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconPlaneta, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 4.2f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), interfaceScript.moeda, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 15, Screen.height / 21), iconLevas, ScaleMode.ScaleToFit);
                GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 2.1f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 15, Screen.height / 21), iconPlaneta2, ScaleMode.ScaleToFit);
                // Each number starts Screen.width/13.9 to the right of its background's left edge,
                // past the W/15-wide icon.
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + planeta1Script.vida, interfaceScript.estiloMSG2);
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4.2f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + interfaceScript.dinheiroAtual, interfaceScript.estiloMSG2);
                GUI.Label(new Rect(Screen.width / 2 + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.1f, Screen.width / 6, Screen.height / 21), "" + levas + "/15", interfaceScript.estiloMSG2);
                GUI.Label(new Rect(Screen.width / 2 - Screen.width / 2.1f + Screen.width / 13.9f, Screen.height / 2 - Screen.height / 2.4f, Screen.width / 6, Screen.height / 21), "" + planeta2Script.vida, interfaceScript.estiloMSG2);
                // Full side menu at the right edge, W/12 wide. On a 1080 px tall screen its
                // buttons sit at y 0, 540 − 1080/2.3 ≈ 70.4, 540 − 1080/2.7 = 140 and 540 −
                // 1080/3.27 ≈ 209.7. The first three are H/18 = 60 tall and the hide button H/26 ≈
                // 41.5 tall.
                if (menuOn == true)
                {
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
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f + Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, 1, Screen.height / 26), bordasBrncVert);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), jogarNovamente);
                    // Restart from the menu. timeScale returns to 1 first because WaitForSeconds
                    // in the coroutine counts scaled time and would never finish while paused.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG))
                    {
                        Time.timeScale = 1;
                        fades.fadeIn = true;
                        StartCoroutine(BotaoJogarNovamente());
                    }
                    // Pause and resume share one slot. Because this button reads Escape through
                    // TeclaEscape before the others, Escape in the open menu toggles pause and
                    // never reaches the exit or hide buttons.
                    if (pause == false)
                    {
                        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), botaoPause);
                        // Escape is taken once per frame, by the first control that reads it,
                        // so one key press triggers only one action.
                        if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || TeclaEscape())
                        {
                            // A timeScale of 0 makes Time.deltaTime 0, which stops every timer in
                            // Tempo and OferecerAnuncio until play resumes.
                            Time.timeScale = 0;
                            pause = true;
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), proximaFase);
                        if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.3f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || TeclaEscape())
                        {
                            Time.timeScale = 1;
                            pause = false;
                        }
                    }
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), sairDaFase);
                    // Leaves to the world map scene, with the same timeScale reset as restart so
                    // the fade wait can finish.
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 2.7f, Screen.width / 12, Screen.height / 18), "", interfaceScript.estiloMSG) || TeclaEscape())
                    {
                        Time.timeScale = 1;
                        fades.fadeIn = true;
                        StartCoroutine(BotaoSairFase());
                    }
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), esconderMenu);
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, Screen.height / 2 - Screen.height / 3.27f, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || TeclaEscape())
                        menuOn = false;
                }
                else
                {
                    // Collapsed menu: a single show-menu tab, H/26 tall. Escape opens the full
                    // menu from here.
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), fundoLevas);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), mostrarMenu);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, 0, 1, Screen.height / 26), bordasBrncVert);
                    GUI.DrawTexture(new Rect(Screen.width - Screen.width / 12, Screen.height / 26, Screen.width / 12, 1), bordasBrncHor);
                    if (GUI.Button(new Rect(Screen.width - Screen.width / 12, 0, Screen.width / 12, Screen.height / 26), "", interfaceScript.estiloMSG) || TeclaEscape())
                        menuOn = true;
                }
            }
            // Banners span the full width and half the height, with the top at H/2 − H/3 = H/6.
            // Banner 7 draws the msg6 texture.
            if (msgs == 1)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg1);
            if (msgs == 2)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg2);
            if (msgs == 3)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg3);
            if (msgs == 4)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg4);
            if (msgs == 5)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg5);
            if (msgs == 6)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), missaoCompleta);
            if (msgs == 7)
                GUI.DrawTexture(new Rect(0, Screen.height / 2 - Screen.height / 3, Screen.width, Screen.height / 2), msg6);
        }
        // Victory panel, drawn outside the interfacePronta check once scoring has run. Each
        // button's hit box is W/10 wide with a W/15 icon inside. On 1920 px the restart box spans
        // x 576 to 768 and its icon 610.9 to 738.9.
        if (mostrarPontos == true)
        {

            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, Screen.height / 3), fundoLevas);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);
            GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 3 + Screen.height / 3, Screen.width / 2, 1), bordasBrncHor);
            GUI.DrawTexture(new Rect(Screen.width / 4 + Screen.width / 2, Screen.height / 3, 1, Screen.height / 3), bordasBrncVert);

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

            // The grade art uses the same bands as the saved grade but reflects this run's score,
            // not the stored best.
            if (pontuacao >= 3500)
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoAlta);
            if (pontuacao >= 2000 && pontuacao < 3500)
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoMedia);
            if (pontuacao < 2000)
                GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 8, Screen.width / 2, Screen.height / 3), pontuacaoBaixa);
            GUI.Label(new Rect(Screen.width / 3, Screen.height / 2, Screen.width / 3, Screen.height / 25), "Pontuacao: " + pontuacao, interfaceScript.estiloMSG);
            // The text matches the coroutines: +1 when Fase19Comp is already stored, +3 on the
            // first completion.
            if (PlayerPrefs.HasKey("Fase19Comp"))
                GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +1 TP", interfaceScript.estiloMSG);
            else
                GUI.Label(new Rect(Screen.width / 3, Screen.height / 2 + Screen.height / 30, Screen.width / 3, Screen.height / 25), "Recompensa: +3 TP", interfaceScript.estiloMSG);
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5.5f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), jogarNovamente);
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoJogarNovamente());
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), sairDaFase);
            // On this panel only the exit button also answers Escape.
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || TeclaEscape())
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoSairFase());
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 28, Screen.height / 2 + Screen.height / 9, Screen.width / 15, Screen.height / 25), proximaFase);
            // Next stage. BotaoProximaFase is started only from this panel, which is why it grants
            // the reward without checking mostrarPontos.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 + Screen.height / 9, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                fades.fadeIn = true;
                StartCoroutine(BotaoProximaFase());
            }
        }
        // Defeat panel, using the victory panel's button layout set lower. Its exit button reads
        // Input.GetKeyDown directly instead of TeclaEscape, so it does not mark the frame as
        // handled.
        if (mostrarDerrota == true)
        {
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
        // Ad prompt, shown while OferecerAnuncio holds the game at timeScale 0.
        if (mensagemAnuncio == true)
        {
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
            // Picks both the text and the reward kind from OferecerAnuncio's money test. When
            // money is low and a planet is also low, the money reward wins. recompensa is
            // reassigned on every GUI pass while the prompt is up.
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
            // Accept: resumes time, writes MostrarAd = 1 and sets confirmar. The reward itself is
            // granted later in OferecerAnuncio.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG))
            {
                Time.timeScale = 1;
                PlayerPrefs.SetInt("MostrarAd", 1);
                confirmar = true;
                mensagemAnuncio = false;
            }
            GUI.DrawTexture(new Rect(Screen.width / 2 + Screen.width / 8.7f, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 15, Screen.height / 25), sairDaFase);
            // Decline, also by Escape: resumes time and sets viuAnuncio, which ends all further
            // offers in this run.
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 10, Screen.height / 4 + Screen.height / 3.1f, Screen.width / 10, Screen.height / 25), "", interfaceScript.estiloMSG) || Input.GetKeyDown(KeyCode.Escape))
            {
                Time.timeScale = 1;
                viuAnuncio = true;
                mensagemAnuncio = false;
            }
        }
    }

    /// <summary>
    /// Frame on which Escape was last handed out. −1 never equals Time.frameCount, so the first
    /// press is always accepted.
    /// </summary>
    private int quadroEscape = -1;

    /// <summary>
    /// GetKeyDown stays true for the whole frame while OnGUI may run for several events. Storing
    /// the frame number makes only the first call in that frame return true, and every later call
    /// that frame returns false.
    /// </summary>
    private bool TeclaEscape()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && quadroEscape != Time.frameCount)
        {
            quadroEscape = Time.frameCount;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Waits tempoFade seconds so the caller's fade can play, then loads the world map. If the
    /// stage was won (mostrarPontos), the stored Tripu total is raised first. Save is called before
    /// loading so the new values are written out before the scene changes.
    /// </summary>
    public virtual IEnumerator BotaoSairFase()
    {
        if (mostrarPontos == true)
        {
            // Example: a stored Tripu of 10 becomes 13 on the first win, which also stores the
            // Fase19Comp marker, and 11 on every later win.
            if (PlayerPrefs.HasKey("Fase19Comp"))
            {
                yield return new WaitForSeconds(fades.tempoFade);
                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu += 1;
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
                PlayerPrefs.SetString("Fase19Comp", "Completa");
                PlayerPrefs.Save();
                Application.LoadLevel("Mundo 1");
            }
        }
        else
        {
            yield return new WaitForSeconds(fades.tempoFade);
            Application.LoadLevel("Mundo 1");
        }
    }

    /// <summary>
    /// Same reward logic as BotaoSairFase, but reloads this stage. From the side menu or the defeat
    /// panel mostrarPontos is false, so nothing is granted.
    /// </summary>
    public virtual IEnumerator BotaoJogarNovamente()
    {
        if (mostrarPontos == true)
        {
            if (PlayerPrefs.HasKey("Fase19Comp"))
            {
                yield return new WaitForSeconds(fades.tempoFade);
                pontosTripu = PlayerPrefs.GetInt("Tripu");
                pontosTripu += 1;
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
                PlayerPrefs.SetString("Fase19Comp", "Completa");
                PlayerPrefs.Save();
                Application.LoadLevel("Fase 19");
            }
        }
        else
        {
            yield return new WaitForSeconds(fades.tempoFade);
            Application.LoadLevel("Fase 19");
        }
    }

    /// <summary>
    /// Grants the reward with no mostrarPontos check, then loads the next stage.
    /// </summary>
    public virtual IEnumerator BotaoProximaFase()
    {
        if (PlayerPrefs.HasKey("Fase19Comp"))
        {
            yield return new WaitForSeconds(fades.tempoFade);
            pontosTripu = PlayerPrefs.GetInt("Tripu");
            pontosTripu += 1;
            PlayerPrefs.SetInt("Tripu", pontosTripu);
            PlayerPrefs.Save();
            Application.LoadLevel("Fase 20");
        }
        else
        {
            yield return new WaitForSeconds(fades.tempoFade);
            pontosTripu = PlayerPrefs.GetInt("Tripu");
            pontosTripu += 3;
            PlayerPrefs.SetInt("Tripu", pontosTripu);
            PlayerPrefs.SetString("Fase19Comp", "Completa");
            PlayerPrefs.Save();
            Application.LoadLevel("Fase 20");
        }
    }

    /// <summary>
    /// Offers a rewarded ad at most once per run, and only while the stage is neither won nor lost.
    /// It has two triggers: money below 40 with no Aeronave seen for at least 2 s, or either planet
    /// at 50 life or less.
    /// </summary>
    public virtual void OferecerAnuncio()
    {
        if (perdeu == false && viuAnuncio == false && ganhou == false)
        {
            tempoVerificar += 1 * Time.deltaTime;
            tempoTolerancia += 1 * Time.deltaTime;
            // The scene is searched by tag only every 0.5 s. Example: if the last search that
            // found an aircraft ran at 10.0 s, tempoTolerancia reaches 2 at 12.0 s, even if the
            // aircraft was destroyed just after 10.0 s.
            if (tempoVerificar >= 0.5f)
            {
                naveEmCena = GameObject.FindWithTag("Aeronave");
                if (naveEmCena != null)
                {
                    tempoTolerancia = 0;
                    tempoVerificar = 0;
                }
                else
                    tempoVerificar = 0;
            }
            // && binds tighter than ||, so this reads as (money below 40 and no aircraft for 2 s)
            // or a planet at 50 life or less.
            if (interfaceScript.dinheiroAtual < 40 && tempoTolerancia >= 2 || (planeta1Script.vida <= 50 || planeta2Script.vida <= 50))
            {
                // Before acceptance, the game pauses and the prompt is raised on every qualifying
                // frame. Since timeScale 0 stops the timers, that state holds until a prompt
                // button answers.
                if (confirmar == false)
                {
                    Time.timeScale = 0;
                    mensagemAnuncio = true;
                }
                else
                if (PlayerPrefs.GetInt("MostrarAd") == 2)
                {
                    PlayerPrefs.SetInt("MostrarAd", 0);
                    if (recompensa == 1)
                        interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 200;
                    else
                    {
                        planeta1Script.vida = 100;
                        planeta2Script.vida = 100;
                    }
                    viuAnuncio = true;
                }
            }
        }
    }
}
