/*
 * Drives an enemy that spins until its barrel ray finds a ship or planet, or until 2 seconds pass
 * with nothing hit, and then flies forward, steers toward the ship and fires pooled shots every
 * half second. Update gathers frame time into delayExec, and every 0.01 s or more it runs Tempo
 * for the timers, BarraDeVida, movement and RaioVisao. RaioVisao reads a 100-unit raycast and
 * decides whether to fire, approach a planet through PlanetaAlvo, or steer through Desviar. A
 * Tiro6 hit confuses it for 3 seconds, and during that time it shoots other enemies instead. Hits
 * subtract health by tag, and at zero it drops gold, pays 20 money and destroys itself.
 */
using UnityEngine;

public class Inimigo14IA : MonoBehaviour {

    public GameObject barraVidaObj, barraObj, barraVida;
    public float vidaMax, vidaAtu;
    public GameObject barra;
    public GameObject tiro;
    public GameObject ouro;
    public float delay;
    /// <summary>
    /// Seconds since the last shot or the last Tiro1, Tiro2 or TiroEmArea hit; Desviar turns toward
    /// the ship only while this is under 5, and Update sets veloRot to 500 in certain windows of
    /// it.
    /// </summary>
    public float delayGiro;
    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    /// <summary>
    /// Last raycast result, written by Tempo before activation and by RaioVisao afterwards; Update
    /// reads the previous step's value for its planet check.
    /// </summary>
    public RaycastHit2D hit;
    public GameObject alvo;
    public float velocidade;
    public float veloRot;
    public int vida;
    public GameObject part;
    public bool ativo;
    public float tempoAtivar;
    public bool alvoPlaneta;
    public Vector2 posiInim;
    public Vector2 posiPlanet;
    /// <summary>
    /// Written only by PlanetaAlvo; Update compares it with 2 to decide whether to keep
    /// approaching.
    /// </summary>
    public float distPlaneta;
    public bool haNaves;
    public GameObject naveObj;
    public InterfaceScript interfaceScript;
    public bool silenciado;
    public float tempoSilenciado;
    public bool confuso;
    public float tempoConfuso;
    /// <summary>
    /// Time accumulated since the last logic step; every timer, move and turn increment is scaled
    /// by it.
    /// </summary>
    public float delayExec;
    /// <summary>
    /// Shot pool whose length comes from the inspector; Start fills each slot with an instance of
    /// tiro.
    /// </summary>
    public GameObject[] listaTiros;
    public int qntidTiros;
    /// <summary>
    /// Inactive pool slot picked by the previous Atirar call and used by the next one.
    /// </summary>
    public GameObject ultimoInativo;



    // Inicializacao
    void Start()
    {
        velocidade = 0.2f;
        veloRot = 25;
        
        // Starting health is 25; BarraDeVida takes it as the maximum on its first call, and the
        // heal caps at this same value.
        vida = 25; // vigente
        // Background and fill are parented together, so destroying barraVida on death also removes
        // barra.
        barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity);
        barra = Instantiate(barraObj, transform.position, Quaternion.identity);
        barra.transform.SetParent(barraVida.transform);
        // Needs an object named CameraPrincipal carrying an InterfaceScript, which receives the
        // kill reward.
        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));

        // Shots are created once here; after that Atirar only repositions them and re-enables
        // them.
        for (int a = 0; a < listaTiros.Length; a++)
            listaTiros[a] = Instantiate(tiro);
    }
    // Funcionamento continuo
    void Update()
    {
        // Frame time builds up here; the block below runs only once at least 0.01 s has gathered,
        // scales its timers and motion by that amount, and then resets it.
        delayExec += 1 * Time.deltaTime;

        if (delayExec >= 0.01f)
        {
            Tempo();

            BarraDeVida();

            if (ativo == true)
            {
                // Without a planet target it flies along its local x axis. With one it approaches
                // until within 2 units, then stops and fires only if the last raycast hit a
                // planet.
                if (alvoPlaneta == false) 
                {
                    transform.Translate(velocidade* delayExec, 0, 0);
                    // Speed is reset to 0.5 after moving; RaioVisao, later in this step, may raise
                    // or lower it before the next move.
                    velocidade = 0.5f;
                }   
                else if (distPlaneta > 2)
                {
                    velocidade = 0.2f;
                    transform.Translate(velocidade* delayExec, 0, 0);
                }
                else if (hit.collider != null) if (hit.collider.gameObject.tag == "Planeta") Atirar();


                // cano is refreshed only once the enemy is active, so before that Tempo depends on
                // cano already being assigned.
                cano = canoObj.transform;
                RaioVisao();


                // Destroy is deferred to the end of the frame, so the rest of this step still runs
                // once after death.
                if (vida <= 0)
                {
                    Instantiate(ouro, transform.position, Quaternion.identity);
                    Destroy(barraVida);
                    interfaceScript.dinheiroAtual += 20;
                    Instantiate(part, transform.position, Quaternion.identity);
                    Destroy(gameObject);
                }
                // With no known ship it resets delayGiro and searches by tag; FindWithTag returns
                // null when no such object exists, so the search repeats every step.
                if (naveObj == null)
                {
                    delayGiro = 0;
                    naveObj = GameObject.FindWithTag("Aeronave");
                }

                else
                {
                    // Once a ship is known, veloRot jumps to 500 whenever delayGiro is between 2
                    // and 5 or at least 7.
                    if (delayGiro >= 2 && delayGiro <= 5 || delayGiro >= 7) 
                    {
                        veloRot = 500;
                    }

                    if (delayGiro >= 10 && delayGiro <= 12 || delayGiro >= 17 && delayGiro <= 19)
                    {
                        veloRot = 500;
                    }
                }
            }

            delayExec = 0;
        }
    }
    // metodo de criacao de tiros
    public void Atirar()
    {
        // Fires at most every 0.5 s and never while silenced, using the slot found on the
        // previous call.
        if (delay >= 0.5f && silenciado == false)
        {
            if (ultimoInativo != null)
            {
                if (ultimoInativo.activeSelf == false)
                {            
                    ultimoInativo.transform.position = cano.transform.position;
                    ultimoInativo.transform.rotation = cano.transform.rotation;
                    ultimoInativo.SetActive(true);
                }
            }

            // delay and delayGiro are reset even when no inactive slot was ready, so a fully
            // active pool still costs the cooldown.
            delay = 0;
            delayGiro = 0;
        }

        // Scans the whole pool, so ultimoInativo ends as the highest-index inactive shot, or stays
        // unchanged if every shot is active.
        for (int a = 0; a < listaTiros.Length; a++)
        {
            if (listaTiros[a].activeSelf == false)
            {
                ultimoInativo = listaTiros[a];
                if (a == listaTiros.Length) a = 0;
            }
        }
    }
    // metodo do relogio
    public void Tempo()
    {

        // All three timers advance by the batched step time.
        delay += 1 * delayExec;
        delayGiro += 1 * delayExec;
        tempoAtivar += 1 * delayExec;


        // Silence from a Tiro3 hit wears off after 3 seconds.
        if (silenciado == true)
        {
            tempoSilenciado += 1 * delayExec;
            if (tempoSilenciado >= 3)
            {
                silenciado = false;
                tempoSilenciado = 0;
            }
        }

        // Confusion, started by the confusion field (Tiro6), expires after 3 seconds.
        if (confuso == true)
        {
            tempoConfuso += 1 * delayExec;
            if (tempoConfuso >= 3)
            {
                confuso = false;
                tempoConfuso = 0;
            }
        }

        // Before activation it spins at 500 degrees per second, sweeping the ray. A ship or planet
        // in view activates it at once and an empty ray activates it after 2 s, but a ray that
        // hits anything else keeps it waiting.
        if (ativo == false)
        {
            transform.Rotate(0, 0, 500 * delayExec);
            hit = Physics2D.Raycast(cano.position, cano.right, 100);

            if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Aeronave") ativo = true;
                else if (hit.collider.gameObject.tag == "Planeta") ativo = true;
            }
            else if (tempoAtivar >= 2) ativo = true;
        }
    }
    // metodo de deteccao de colisao
    public void OnTriggerEnter2D(Collider2D coll)
    {
        // tiro indivisual
        if (coll.gameObject.tag == "Tiro1")
        {
            // Each tag check is a separate if, so every matching tag applies its own effect. The
            // CuraInimigo15 heal adds 30 but caps at 25, so vida 10 becomes 25 and vida -10
            // becomes 20.
            vida -= 1;
            // Tiro1, like Tiro2 and TiroEmArea, zeroes delayGiro and restarts Desviar's 5-second
            // window of turning toward the ship.
            delayGiro = 0;
        }

        // tiro indivisual
        if (coll.gameObject.tag == "Tiro2")
        {
            vida -= 1;
            delayGiro = 0;
        }

        // tiro em area
        if (coll.gameObject.tag == "Tiro4") vida -= 2;

        // tiro area corroe
        if (coll.gameObject.tag == "Tiro7") vida -= 3;

        // detalv de dano do tiro em area dos deuses
        if (coll.gameObject.tag == "TiroEmArea")
        {
            vida -= 3;
            delayGiro = 0;
        }

        // explosao de nave grande
        if (coll.gameObject.tag == "TiroEmArea2") vida -= 5;

        // explosao de nave 10 dano
        if (coll.gameObject.tag == "DanoExplosaoNave10") vida -= 50;

        // silencio em area (tiro amadurecido)
        if (coll.gameObject.tag == "Tiro3") silenciado = true;

        // confusao em area
        if (coll.gameObject.tag == "Tiro6") confuso = true;

        // tiro inimigo fixo
        if (coll.gameObject.tag == "Tiro8") vida -= 5;

        // tiro inimigo fixo
        if (coll.gameObject.tag == "Tiro9") vida -= 5;

        // tiro elite 1
        if (coll.gameObject.tag == "TiroElite1") vida -= 100;

        // verifica se ha cura no som
        if (coll.gameObject.tag == "CuraInimigo15") if (vida + 30 > 25) vida = 25; 
                                                   else vida += 30; 

        // se faz dano no tiro dos inimigos 10 e 11
        if (coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)") vida -= 3;
    }

    // Definccao de funcoes
    public void RaioVisao()
    {
        // Casts 100 units along the barrel's right direction; the result stays in hit for Update's
        // planet check.
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
        {
            // When not confused it hunts ships: a ship in the ray becomes alvo and naveObj, is
            // fired at, and speeds it up by 0.1 per second toward 0.7.
            if (confuso == false)
            {
                if (hit.collider.gameObject.tag == "Aeronave")
                {
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;

                    Atirar();

                    alvoPlaneta = false;
                    if (velocidade < 0.7f)velocidade += 0.1f* delayExec;
                }

                else if (hit.collider.gameObject.tag == "Planeta")
                    {
                        // A planet becomes the target only while no ship is known; if a ship is
                        // known, seeing the planet just steers through Desviar.
                        if (naveObj == null)
                        {
                            alvo = hit.collider.gameObject;
                            veloRot = 200;
                            PlanetaAlvo();

                            // While closing on the planet, speed drops by 0.1 per second, down to
                            // 0.2.
                            if (velocidade > 0.2f) velocidade -= 0.1f * delayExec;
                        }

                        else Desviar();
                    }    

                else Desviar();
            }

            else
            {
                // While confused, another enemy in the ray becomes its target and is fired at,
                // under the same half-second cooldown.
                if (hit.collider.gameObject.tag == "Inimigo")
                {
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    veloRot = 200;
                    Atirar();
                    alvoPlaneta = false;
                    if (velocidade < 0.7f)velocidade += 0.1f* delayExec;
                }

                else if (hit.collider.gameObject.tag == "Planeta")
                    {
                        if (naveObj == null)
                        {
                            alvo = hit.collider.gameObject;
                            veloRot = 200;
                            PlanetaAlvo();

                            if (velocidade > 0.2f) velocidade -= 0.1f * delayExec;
                        }

                        else Desviar();
                    }

                else Desviar();
            }    
        }
            
        else Desviar(); // encontraram nave fora do raio
    }

    /// <summary>
    /// Steers when no target is straight ahead. For the first 5 s of delayGiro it turns at veloRot
    /// per second, with the sign set by which side of the enemy and which height the ship is at;
    /// after that it circles counterclockwise at half rate. Example: a ship above and to the right
    /// with delayGiro 2 gives a positive turn of veloRot*delayExec.
    /// </summary>
    public void Desviar()
    {
        if (naveObj != null)
        {
            if (naveObj.transform.position.y <= transform.position.y)
            {
                if (delayGiro < 5)
                {
                    if (naveObj.transform.position.x <= transform.position.x) transform.Rotate(0, 0, veloRot * delayExec);
                    else transform.Rotate(0, 0, -veloRot * delayExec);
                }
                else
                    transform.Rotate(0, 0, veloRot/2 * delayExec);

            }
            else if (delayGiro < 5)
            {
                if (naveObj.transform.position.x <= transform.position.x) transform.Rotate(0, 0, -veloRot * delayExec);
                else transform.Rotate(0, 0, veloRot * delayExec);
            }
            else
                transform.Rotate(0, 0, veloRot/2 * delayExec);
        }
        else transform.Rotate(0, 0, veloRot * delayExec);

        // Speeds up by 0.1 per second, up to 0.7, while steering.
        if (velocidade < 0.7f)
            velocidade += 0.1f * delayExec;

        // While veloRot is under 1000, it grows by 250 per second if the last shot was under 2 s
        // ago and drops to 25 otherwise; with delayExec 0.02 that growth is 5 per step.
        if (alvo != null)
        {
            if (veloRot < 1000)
                if (delay < 2.0f)
                    veloRot += 250 * delayExec;
                else veloRot = 25;
        }

        // With no target, any object found by the Planeta tag becomes the fallback target.
        if (alvo == null) alvo = GameObject.FindWithTag("Planeta");
    }

    // calcula distcancia ate planeta
    public void PlanetaAlvo()
    {
        // Marks the planet as the target and stores its distance for Update's 2-unit approach
        // test.
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;

        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }

    // faz barra de vida
    public void BarraDeVida()
    {
        // vidaMax is captured from the first call, so bar scale is relative to the starting 25;
        // healing caps there, so it never passes 1.
        if (vidaMax == 0)
            vidaMax = vida;

        else
        {
            // vidaAtu is a float, so the fill is a real fraction: vida 10 gives 10/25 = 0.4.
            vidaAtu = vida;
            barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1); // altera tamanho da barra inimiga
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f, 0); // altera posicao da barra
        }
    }
}
