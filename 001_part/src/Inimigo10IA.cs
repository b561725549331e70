/*
 * Runs a tougher enemy that uses the same spin-until-activated approach, but fires shots taken
 * from a pool and periodically swaps places with a nearby target. Start builds the health bar,
 * draws a random teleport interval and fills listaTiros with instances of tiro that Atirar later
 * reuses. Each tick, Tempo advances the timers, and the enemy either flies toward the planet until
 * within 2 units and shoots, or follows what RaioVisao sees. RaioVisao slows the enemy while it is
 * locked on, and Desviar steers it and speeds it back up. On death the enemy drops ouro and adds
 * 10 to interfaceScript.dinheiroAtual; Tiro3 hits silence its shots for 3 s.
 */
using System;
using UnityEngine;

[Serializable]
public class Inimigo10IA : MonoBehaviour
{

    public GameObject barraVidaObj;
    public GameObject barraObj;
    public GameObject barraVida;
    public float vidaMax;
    public float vidaAtu;
    public GameObject barra;

    public GameObject tiro;
    public GameObject ouro;

    public float delay;

    public float delayEspecial;

    public float delayGiro;

    public GameObject canoObj;
    public Transform cano;

    public Rigidbody2D rgb;

    public RaycastHit2D hit;

    public GameObject alvo;



    public float velocidade;

    public float veloRot;

    public int vida;

    public GameObject part;
    public GameObject telep;


    public bool ativo;
    public float tempoAtivar;

    public bool alvoPlaneta;
    public Vector2 posiInim;
    public Vector2 posiPlanet;
    public float distPlaneta;

    public bool haNaves;
    public GameObject naveObj;
    public InterfaceScript interfaceScript;

    public bool silenciado;

    public float tempoSilenciado;

    public bool confuso;
    public GameObject confusoObjBase;
    public GameObject confusoObj;
    public float tempoConfuso;

    public float delayExec;

    public Vector2 posicDeTelep;

    public int variavel;


    public GameObject[] listaTiros;
    public int qntidTiros;

    public GameObject ultimoInativo;


    // Use this for initialization
    public virtual void Start()
    {
        // These values replace the Inspector values. A vida of 35 also becomes vidaMax on the
        // first BarraDeVida call.
        velocidade = 0.2f;
        veloRot = 25;
        vida = 35;
        barraVida = (GameObject)Instantiate(barraVidaObj, transform.position, Quaternion.identity);
        barra = (GameObject)Instantiate(barraObj, transform.position, Quaternion.identity);
        barra.transform.SetParent(barraVida.transform);
        // Random.Range with integer bounds excludes the maximum, so the teleport interval is 5 to
        // 9 s.
        variavel = UnityEngine.Random.Range(5, 10);

        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));
        confusoObj = Instantiate(confusoObjBase);

        // The pool's size is the array length set in the Inspector; each slot is replaced with a
        // fresh instance of tiro.
        for (int i = 0; i < listaTiros.Length; i++)
        {
            listaTiros[i] = Instantiate(tiro);
        }
    }

    // Update is called once per frame
    public virtual void Update()
    {
        delayExec += 1 * Time.deltaTime;

        if (delayExec >= 0.01f)
        {
            Tempo();
            BarraDeVida();

            if (ativo)
            {
                if (alvoPlaneta == false)
                {
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else
                {
                    // The enemy approaches at a fixed 0.2 until within 2 units of the planet, then
                    // stops moving and shoots while the previous tick's ray still sees the planet.
                    if (distPlaneta > 2)
                    {
                        velocidade = 0.2f;
                        transform.Translate(velocidade * delayExec, 0, 0);
                    }
                    else
                    {
                        if (hit.collider != null)
                        {
                            if (hit.collider.gameObject.tag == "Planeta")
                            {
                                Atirar();
                            }
                        }
                    }
                }

                cano = canoObj.transform;

                RaioVisao();

                // Killing this enemy drops gold and also adds 10 directly to the player's money
                // shown by the interface.
                if (vida <= 0)
                {
                    Instantiate(ouro, transform.position, Quaternion.identity);
                    Destroy(barraVida);
                    interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 10;
                    Instantiate(part, transform.position, Quaternion.identity);
                    Destroy(this.gameObject);
                }

                // Same tracking rule as before: with no aircraft, delayGiro stays at 0 and a
                // search by tag runs every tick.
                if (naveObj == null)
                {
                    delayGiro = 0;
                    naveObj = GameObject.FindWithTag("Aeronave");
                }
                else
                {
                    // A delayGiro between 2 and 5 s or from 7 s on forces a turn rate of 500
                    // degrees per second.
                    if (delayGiro >= 2 && delayGiro <= 5 || delayGiro >= 7)
                    {
                        veloRot = 500;
                    }
                    if (delayGiro <= 10 && delayGiro >= 12 || delayGiro <= 17 && delayGiro >= 19)
                    {
                        veloRot = 500;
                    }
                }
            }
            delayExec = 0;
        }
    }

    /// <summary>
    /// At most one shot per second, and none while silenced. The shot reuses the inactive pool
    /// entry found on an earlier call, so the very first call fires nothing. delay and delayGiro
    /// are reset even when no entry was free.
    /// </summary>
    public virtual void Atirar()
    {
        if (delay >= 1)
        {
            if (silenciado == false)
            {
                if (ultimoInativo != null)
                {
                    if (ultimoInativo.activeSelf == false)
                    {
                        ultimoInativo.transform.position = cano.position;
                        ultimoInativo.transform.rotation = cano.rotation;
                        ultimoInativo.SetActive(true);
                    }
                }
                delay = 0;
                delayGiro = 0;
            }
        }
        // The scan keeps the highest-index inactive shot. If every shot is active, the old
        // reference stays, and the activeSelf check above skips firing until it frees up.
        for(int i = 0; i < listaTiros.Length; i++)
        {
            if (listaTiros[i].activeSelf == false)
            {
                ultimoInativo = listaTiros[i];
                if (i == listaTiros.Length)
                {
                    i = 0;
                }
            }
        }

        // The swap is tried only from Atirar, so it needs a visible target in front plus
        // delayEspecial reaching the drawn interval.
        if (delayEspecial >= variavel)
        {
            // Swaps positions with a non-planet target closer than 4 units, then draws a new
            // interval of 5 to 9 s. A target cleared by confusion swaps nothing.
            if (alvo != null && alvo.tag != "Planeta" && Vector2.Distance(transform.position, alvo.transform.position) < 4)
            {
                posicDeTelep = alvo.transform.position;
                alvo.transform.position = transform.position;
                Instantiate(telep, transform.position, transform.rotation);
                transform.position = posicDeTelep;
                Instantiate(telep, posicDeTelep, transform.rotation);
                variavel = UnityEngine.Random.Range(5, 10);
                delayEspecial = 0;
            }
        }
        
    }

    /// <summary>
    /// Same timer scheme as the other enemy, with an extra silence timer. Silence and confusion
    /// each last 3 s of collected time.
    /// </summary>
    public virtual void Tempo()
    {
        delay += 1 * delayExec;
        delayEspecial += 1 * delayExec;
        delayGiro += 1 * delayExec;
        tempoAtivar += 1 * delayExec;

        if (silenciado == true)
        {
            tempoSilenciado += 1 * delayExec;
            if (tempoSilenciado >= 3)
            {
                silenciado = false;
                tempoSilenciado = 0;
            }
        }

        if (confuso == true)
        {
            tempoConfuso += 1 * delayExec;
            if (tempoConfuso >= 3)
            {
                confuso = false;
                tempoConfuso = 0;
            }
        }


        if (ativo == false)
        {
            // Spins at 500 degrees per second while inactive. cano must already be assigned, since
            // Update sets it only after activation.
            transform.Rotate(0, 0, 500 * delayExec);
            hit = Physics2D.Raycast(cano.position, cano.right, 100);
            if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Aeronave")
                    ativo = true;

                else if (hit.collider.gameObject.tag == "Planeta")
                    ativo = true;
            }
            else
            {
                // Only a ray that hits nothing lets the 2 s fallback activate the enemy.
                if (tempoAtivar >= 2f)
                    ativo = true;
            }
        }
    }


    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        // Tiro1, Tiro2 and TiroEmArea also reset delayGiro, which restarts Desviar's
        // direct-tracking window. For example, Tiro1 costs 1 of the 35 health points.
        if (coll.gameObject.tag == "Tiro1")
        {
            vida--;
            delayGiro = 0;
        }

        if (coll.gameObject.tag == "Tiro2")
        {
            vida--;
            delayGiro = 0;
        }

        if (coll.gameObject.tag == "Tiro4")
        {
            vida = vida - 2;
        }

        if (coll.gameObject.tag == "Tiro7")
        {
            vida = vida - 3;
        }

        if (coll.gameObject.tag == "Tiro10")
        {
            vida = vida - 3;
        }

        if (coll.gameObject.tag == "TiroEmArea")
        {
            vida = vida - 3;
            delayGiro = 0;
        }

        if (coll.gameObject.tag == "TiroEmArea2")
        {
            vida = vida - 5;
        }

        if (coll.gameObject.tag == "DanoExplosaoNave10")
        {
            vida = vida - 50;
        }

        if (coll.gameObject.tag == "Tiro3")
        {
            // Repeated Tiro3 hits do not extend silence, because tempoSilenciado is only reset
            // when it expires.
            silenciado = true;
        }

        if (coll.gameObject.tag == "Tiro6")
        {
            // Confusion starts only if the marker is hidden and the enemy is not already confused.
            // Clearing alvo also blocks the swap until a new target is seen.
            if (confusoObj.activeSelf == false)
            {
                if (confuso == false)
                {
                    confusoObj.transform.position = transform.position;
                    confusoObj.transform.rotation = Quaternion.identity;
                    confusoObj.SetActive(true);
                    confuso = true;
                    alvo = null;
                }
            }
        }

        if (coll.gameObject.tag == "Tiro8")
        {
            vida = vida - 5;
        }

        if (coll.gameObject.tag == "Tiro9")
        {
            vida = vida - 5;
        }

        if (coll.gameObject.tag == "TiroElite1")
        {
            vida = vida - 100;
        }
    }

    public virtual void RaioVisao()
    {
        // The same 100-unit ray is cast from the muzzle, and its result is reused by Update on the
        // next tick.
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
        {
            if (confuso == false)
            {
                if (hit.collider.gameObject.tag == "Aeronave")
                {
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    veloRot = 200;
                    Atirar();
                    // Locking on an aircraft clears alvoPlaneta, so Update simply flies forward.
                    // The speed then drops by 0.1 per second, but only while it is above 0.2.
                    alvoPlaneta = false;
                    if (velocidade > 0.2f)
                        velocidade = velocidade - 0.1f * delayExec;

                }
                else if (hit.collider.gameObject.tag == "Planeta")
                {
                    if (naveObj == null)
                    {
                        alvo = hit.collider.gameObject;
                        veloRot = 200;
                        PlanetaAlvo();
                        if (velocidade > 0.2f)
                            velocidade = velocidade - 0.1f * delayExec;
                    }
                    else
                    {
                        Desviar();
                    }
                }
                else
                {
                    Desviar();
                }

            }
            else
            {
                // While confused, enemies tagged "Inimigo" are attacked in place of aircraft.
                if (hit.collider.gameObject.tag == "Inimigo")
                {
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    veloRot = 200;
                    Atirar();
                    alvoPlaneta = false;
                    if (velocidade > 0.2f)
                        velocidade = velocidade - 0.1f * delayExec;
                }
                else if (hit.collider.gameObject.tag == "Planeta")
                {
                    if (naveObj == null)
                    {
                        alvo = hit.collider.gameObject;
                        veloRot = 200;
                        PlanetaAlvo();
                        if (velocidade > 0.2f)
                            velocidade = velocidade - 0.1f * delayExec;
                    }
                    else
                    {
                        Desviar();
                    }
                }
                else
                {
                    Desviar();
                }
            }
        }
        else
        {
            Desviar();
        }
    }

    public virtual void Desviar()
    {
        if (naveObj == null)
        {
            transform.Rotate(0, 0, veloRot * delayExec);
        }
        else
        {
            if (naveObj.transform.position.y > transform.position.y)
            {
                if (delayGiro < 5)
                {
                    if (naveObj.transform.position.x > transform.position.x)
                    {
                        transform.Rotate(0, 0, veloRot * delayExec);
                    }
                    else
                    {
                        transform.Rotate(0, 0, -veloRot * delayExec);
                    }
                }
                else
                {
                    transform.Rotate(0, 0, veloRot / 2 * delayExec);
                }
            }
            else
            {
                if (delayGiro < 5)
                {
                    if (naveObj.transform.position.x > transform.position.x)
                    {
                        transform.Rotate(0, 0, -veloRot * delayExec);
                    }
                    else
                    {
                        transform.Rotate(0, 0, veloRot * delayExec);
                    }
                }
                else
                {
                    transform.Rotate(0, 0, veloRot / 2 * delayExec);
                }
            }
        }

        // Steering raises the speed by 0.1 per second up to 0.5. From 0.2 that takes about 3 s.
        if (velocidade < 0.5f)
        {
            velocidade = velocidade + 0.1f * delayExec;
        }

        if (alvo != null)
        {
            if (veloRot < 1000)
            {
                // The turn-rate ramp here is timed by delay, the shot timer, rather than
                // delayGiro. It grows by 250 per second until 2 s after the last shot attempt,
                // then drops to 25.
                if (delay < 2f)
                    veloRot += 250f * delayExec;
                else
                    veloRot = 25;
            }
        }
        if (alvo == null)
        {
            alvo = GameObject.FindWithTag("Planeta");
        }
    }

    /// <summary>
    /// Measures the distance to alvo, which in this class is only ever the planet when this is
    /// called from RaioVisao.
    /// </summary>
    public virtual void PlanetaAlvo()
    {
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;
        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }

    public virtual void BarraDeVida()
    {
        if (vidaMax == 0)
        {
            vidaMax = vida;

        }
        else
        {
            vidaAtu = vida;
            // The fill's width is vida over vidaMax; for example, 14 of 35 scales it to 0.4.
            barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
        }
    }

    public virtual void Main()
    {
    }

}
