/*
 * Drives an enemy that spins in place until its barrel ray finds a ship or planet, or until 2
 * seconds pass with nothing hit, and then flies forward, steers toward the ship and fires pooled
 * shots. Update gathers frame time into delayExec, and every 0.01 s or more it runs Tempo for the
 * timers, BarraDeVida for the floating health bar, movement, and RaioVisao. RaioVisao reads a
 * 100-unit raycast and either fires, closes on a planet through PlanetaAlvo, guards another enemy
 * through Protecao, or steers through Desviar. Tempo also runs a fixed confusion cycle, and while
 * confused the enemy looks for other enemies instead of ships. Hits subtract health by tag, and at
 * zero health it drops gold, pays 10 money and destroys itself.
 */
using UnityEngine;

public class Inimigo13IA : MonoBehaviour {

    public GameObject barraVidaObj, barraObj, barraVida;
    public float vidaMax, vidaAtu;
    public GameObject barra;
    public GameObject tiro;
    public GameObject ouro;
    public float delay;
    /// <summary>
    /// Seconds since the last shot or the last Tiro1 or TiroEmArea hit; Desviar turns toward the
    /// ship only while this is under 5, and Update raises veloRot to 500 in certain windows of it.
    /// </summary>
    public float delayGiro;
    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    /// <summary>
    /// Last raycast result, written by Tempo before activation and by RaioVisao afterwards; Update
    /// reads the previous step's value to decide whether to fire at a planet.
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
    /// Refreshed only by PlanetaAlvo and Protecao, so Update's approach test uses whichever of them
    /// ran last.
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
    /// Time accumulated since the last logic step; every timer and every movement or turn increment
    /// is multiplied by it, and Update zeroes it at the end of each step.
    /// </summary>
    public float delayExec;
    public GameObject barreira;
    public float tempoBarreira;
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
        // Starting forward speed in units per second and turn rate in degrees per second.
        velocidade = 0.2f;
        veloRot = 25;

        vida = 20; // vigente
        // The bar background and its fill are separate scene objects parented together, so
        // destroying barraVida on death also removes barra.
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
        // All logic runs only once at least 0.01 s has accumulated; the timers, movement and
        // turning inside scale by the accumulated time.
        delayExec += 1 * Time.deltaTime;

        if (delayExec >= 0.01f)
        {
            Tempo();

            BarraDeVida();

            if (ativo == true)
            {
                // Without a planet target it flies along its local x axis. With a planet target it
                // approaches until within 2 units, then stops moving and fires only if the last
                // raycast hit a planet.
                if (alvoPlaneta == false)
                {
                    transform.Translate(velocidade* delayExec, 0, 0);
                }
                else if (distPlaneta > 2)
                {
                    velocidade = 0.2f;
                    transform.Translate(velocidade*delayExec, 0, 0);
                }
                else if (hit.collider != null) if (hit.collider.gameObject.tag == "Planeta") Atirar();


                // cano is refreshed from canoObj only once the enemy is active; before that, Tempo
                // raycasts from whatever cano was assigned, so it must already be set.
                cano = canoObj.transform;

                RaioVisao();


                // Destroy is deferred to the end of the frame, so the rest of this step still runs
                // once after death.
                if (vida <= 0)
                {
                    Instantiate(ouro, transform.position, Quaternion.identity);
                    Destroy(barraVida);
                    interfaceScript.dinheiroAtual += 10;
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
                    // and 5 or at least 7, which speeds up the turns in Desviar.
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
        // Fires only if 2 s have passed since the last shot and the enemy is not silenced; the
        // shot copies the barrel's position and rotation. delay and delayGiro are reset even when
        // no inactive slot was ready.
        if (delay >= 2 && silenciado == false)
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

            delay = 0;
            delayGiro = 0;
        }

        // Scans the whole pool, so ultimoInativo ends as the highest-index inactive shot, or stays
        // unchanged if every shot is active; the next call uses it.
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
    public virtual void Tempo()
    {

        // All four timers advance by the batched step time.
        delay += 1 * delayExec;
        delayGiro += 1 * delayExec;
        tempoAtivar += 1 * delayExec;
        tempoConfuso += 1 * delayExec;

        // tempoConfuso is not reset when confusion ends, so the enemy is confused for 3 s and
        // clear for the next 6. When the counter reaches 9 it restarts at 0 with confusion on
        // again.
        if (confuso == true && tempoConfuso >= 3) confuso = false;

        if (tempoConfuso >= 9)
        {
            confuso = true;
            tempoConfuso = 0;
        }

        
        // An active barrier stays up for 3 seconds of step time and is then hidden.
        if (barreira.activeSelf == true)
        {
            tempoBarreira += 1 * delayExec;

            if (tempoBarreira >= 3)
            {
                tempoBarreira = 0;
                barreira.SetActive(false);
            }
        }
        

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
            // Each tag check is a separate if, so every matching tag applies its own effect; vida
            // can go below zero and is only acted on in the next Update step.
            vida -= 1;
            // Tiro1 also zeroes delayGiro, which restarts Desviar's 5-second window of turning
            // toward the ship.
            delayGiro = 0;
        }

        // tiro em area
        if (coll.gameObject.tag == "Tiro4") vida -= 2;

        // tiro area corroe
        if (coll.gameObject.tag == "Tiro7") vida -= 3;

        // detalv de dano do tiro em area dos deuses
        if (coll.gameObject.tag == "TiroEmArea")
        {
            // Area damage from TiroEmArea likewise restarts the turning window.
            vida -= 3;
            delayGiro = 0;
        }

        // explosao de nave grande
        if (coll.gameObject.tag == "TiroEmArea2") vida -= 5;

        // explosao de nave 10 dano
        if (coll.gameObject.tag == "DanoExplosaoNave10") vida -= 50;

        // silencio em area (tiro amadurecido)
        if (coll.gameObject.tag == "Tiro3") silenciado = true;

        // tiro inimigo fixo
        if (coll.gameObject.tag == "Tiro9") vida -= 5;

        // tiro elite 1
        if (coll.gameObject.tag == "TiroElite1") vida -= 100;

        // verifica se ha cura no som
        if (coll.gameObject.tag == "CuraInimigo15") vida = 20;

        // se faz dano no tiro dos inimigos 10 e 11
        if (coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)") vida -= 3;
    }

    // Definccao de funcoes
    public void RaioVisao()
    {
        // Casts 100 units along the barrel's right direction, which is the way shots leave; the
        // result stays in hit for Update's planet check.
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
        {
            // When not confused it hunts ships: a ship in the ray becomes both alvo and naveObj,
            // is fired at, and resets speed to 0.2.
            if (confuso == false)
            {
                if (hit.collider.gameObject.tag == "Aeronave")
                {
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    Atirar();
                    alvoPlaneta = false;
                    velocidade = 0.2f;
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
                // While confused it takes another enemy as its target, moves at speed 1, and lets
                // Protecao decide whether to raise the barrier.
                if (hit.collider.gameObject.tag == "Inimigo")
                {
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    veloRot = 200;
                    Protecao();
                    alvoPlaneta = false;
                    velocidade = 1;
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
    /// after that it circles counterclockwise at half rate. Example: a ship below and to the left
    /// with delayGiro 1 gives a positive turn of veloRot*delayExec.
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

        // Speeds up by 0.1 per second, up to 0.5, while steering.
        if (velocidade < 0.5f)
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
        // The first call records the starting vida of 20 as the maximum and draws nothing. Later
        // calls scale the fill, so vida 15 gives 15/20 = 0.75.
        if (vidaMax == 0)
            vidaMax = vida;

        else
        {
            vidaAtu = vida;
            barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1); // altera tamanho da barra inimiga
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f, 0); // altera posicao da barra
        }
    }

    // protecao do eliminador da noite
    public void Protecao()
    {
        // Reuses the planet fields to hold the distance to the guarded enemy, so afterwards
        // distPlaneta reflects that enemy.
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;

        distPlaneta = Vector2.Distance(posiInim, posiPlanet);

        // Within 1.5 units while confused, it raises the barrier and sets tempoConfuso to 3, which
        // makes the next Tempo call end the confusion.
        if (distPlaneta < 1.5 && confuso == true)
        {
            barreira.SetActive(true);
            tempoConfuso = 3;
        }
    }
}
