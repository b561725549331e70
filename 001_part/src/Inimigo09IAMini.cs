/*
 * Drives an enemy that spins in place until its forward ray sees an aircraft or a planet, or until
 * 2 s pass with the ray hitting nothing, and then flies forward along its local x axis. Update
 * collects frame time in delayExec, and Tempo advances every timer by it. BarraDeVida keeps the
 * floating health bar sized and placed, RaioVisao casts the ray from cano and picks a target, and
 * PlanetaAlvo measures the distances Update uses to choose between approaching and acting. Near
 * the planet the enemy crashes with a damage object; near an aircraft (or, while confused, another
 * enemy) it drops a black hole at most every 10 s.
 */
using System;
using UnityEngine;

[Serializable]
public class Inimigo09IAMini : MonoBehaviour
{

    public GameObject barraVidaObj;
    public GameObject barraObj;
    public GameObject barraVida;
    public float vidaMax;
    public float vidaAtu;
    public GameObject barra;

    public HP vidaScript;

    public GameObject buracoNegro;

    public GameObject barreira;
    public GameObject dano;

    public float delay;

    public float delayBuraco;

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

    public bool ativo;
    public float tempoAtivar;



    public bool alvoPlaneta;
    public Vector2 posiInim;
    public Vector2 posiPlanet;
    public float distPlaneta;

    public Vector2 posiNave;
    public float distNave;

    public Vector2 posiAlvo;
    public float distAlvo;


    public bool haNaves;
    public GameObject naveObj;
    public InterfaceScript interfaceScript;

    public bool confuso;
    public GameObject confusoObjBase;
    public GameObject confusoObj;
    public float tempoConfuso;

    public bool sendoSugado;

    public float delayExec;

    // Use this for initialization
    public virtual void Start()
    {
        // These values replace whatever the Inspector set for speed, turn rate, health and the
        // black-hole timer. Setting delayBuraco to 10 lets the first black hole appear as soon as
        // the range check passes.
        velocidade = 0.5f;
        veloRot = 25;
        vida = 10;
        delayBuraco = 10;
        // The bar and its fill are separate instances. Parenting the fill to the bar lets
        // BarraDeVida move only barraVida and have the fill follow.
        barraVida = (GameObject)Instantiate(barraVidaObj, transform.position, Quaternion.identity);
        barra = (GameObject)Instantiate(barraObj, transform.position, Quaternion.identity);
        barra.transform.SetParent(barraVida.transform);
        // Hands the bar object to vidaScript. The bar is destroyed explicitly on every removal
        // path below.
        vidaScript.barra = barraVida;

        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));
        // A single confusion marker is created per enemy and reused; OnTriggerEnter2D only
        // reactivates it while it is inactive.
        confusoObj = Instantiate(confusoObjBase);
    }

    // Update is called once per frame
    public virtual void Update()
	{
        // The body runs only once at least 0.01 s has built up, then resets. Timers inside add
        // all of the built-up time, so a skipped frame's time is not lost to them.
        delayExec += 1 * Time.deltaTime;

        if (delayExec >= 0.01f)
		{
            Tempo();
            BarraDeVida();

            if (ativo)
            {
                if (alvoPlaneta == false)
                {
                    // No target has been chosen yet, so the enemy just flies straight. Scaling by
                    // delayExec keeps the speed in units per second regardless of frame rate.
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else
                {
                    // With no aircraft known, distPlaneta decides the behaviour. PlanetaAlvo set
                    // distNave to 10 in this case, so the aircraft branch would not trigger
                    // anyway.
                    if (naveObj == null)
                    {
                        if (distPlaneta > 1.5f)
                        {
                            // For the first 2 s after delayGiro was reset the speed is forced back
                            // to 0.5. After that the 0.7 that Desviar may have set is kept.
                            if (delayGiro < 2)
                            {

                                velocidade = 0.5f;
                                transform.Translate(velocidade * delayExec, 0, 0);
                            }
                            else
                            {
                                transform.Translate(velocidade * delayExec, 0, 0);
                            }
                        }
                        else
                        {
                            // Touching the planet spawns the hit effect and damage object, then
                            // removes the enemy with its health bar.
                            if (hit.collider != null && hit.collider.gameObject.tag == "Planeta")
                            {
                                Destroy(barraVida);
                                Instantiate(part, transform.position, Quaternion.identity);
                                Instantiate(dano, transform.position, Quaternion.identity);
                                Destroy(this.gameObject);
                            }
                        }
                    }
                    else
                    {
                        // The aircraft must be within 0.75 units before a black hole is
                        // considered; farther away the enemy keeps closing in.
                        if (distNave > 0.75f)
                        {
                            if (delayGiro < 2)
                            {

                                velocidade = 0.5f;
                                transform.Translate(velocidade * delayExec, 0, 0);
                            }
                            else
                            {
                                transform.Translate(velocidade * delayExec, 0, 0);
                            }
                        }
                        else
                        {
                            // hit still holds the ray from the previous tick, because RaioVisao
                            // only recasts it further down in this method.
                            if (hit.collider != null)
                            {
                                if (confuso == false)
                                {
                                    // The black hole is placed on the aircraft itself. Resetting
                                    // delayBuraco enforces the 10 s cooldown that Tempo counts
                                    // back up.
                                    if (hit.collider.gameObject.tag == "Aeronave" && delayBuraco >= 10)
                                    {
                                        Instantiate(buracoNegro, hit.collider.gameObject.transform.position, Quaternion.identity);
                                        delayBuraco = 0;
                                    }
                                }
                                else
                                {
                                    // While confused, the same attack is aimed at another enemy
                                    // instead of an aircraft.
                                    if (hit.collider.gameObject.tag == "Inimigo" && delayBuraco >= 10)
                                    {
                                        Instantiate(buracoNegro, hit.collider.gameObject.transform.position, Quaternion.identity);
                                        delayBuraco = 0;
                                    }
                                }
                            }
                        }
                    }
                }

                // cano is refreshed only once the enemy is active. Before that, Tempo uses
                // whatever cano already holds, so it must be set beforehand.
                cano = canoObj.transform;

                RaioVisao();

                // Destroy takes effect at the end of the frame, so the rest of this tick still
                // runs on the dying enemy.
                if (vida <= 0)
                {
                    Destroy(barraVida);
                    Instantiate(part, transform.position, Quaternion.identity);
                    Destroy(this.gameObject);
                }

                // With no aircraft tracked, delayGiro is held at 0 and a search by tag runs every
                // tick. FindWithTag returns null when none exists, which keeps this branch active.
                if (naveObj == null)
                {
                    delayGiro = 0;
                    naveObj = GameObject.FindWithTag("Aeronave");
                }
                else
                {
                    // Once an aircraft is tracked, delayGiro between 2 and 5 s or from 7 s on
                    // forces the fast turn rate of 500 degrees per second.
                    if (delayGiro >= 2 && delayGiro <= 5 || delayGiro >= 7)
                    {
                        veloRot = 500;
                    }
                    if (delayGiro <= 13 && delayGiro >= 15 || delayGiro <= 21 && delayGiro >= 23)
                    {
                        veloRot = 500;
                    }
                    if (delayGiro <= 29 && delayGiro >= 31 || delayGiro <= 37 && delayGiro >= 39)
                    {
                        veloRot = 500;
                    }
                }
            }
            delayExec = 0;
        }
    }

    /// <summary>
    /// Adds the time collected for this tick to every timer. Update calls this before moving, so
    /// checks later in the tick see up-to-date timers.
    /// </summary>
    public virtual void Tempo()
    {
        delay += 1 * delayExec;
        delayGiro += 1 * delayExec;
        delayBuraco += 1 * delayExec;
        tempoAtivar += 1 * delayExec;

        if (confuso == true)
        {
            tempoConfuso += 1 * delayExec;
            // Confusion lasts 3 s of collected time, and the counter starts from zero again for
            // the next Tiro6 hit.
            if (tempoConfuso >= 3)
            {
                confuso = false;
                tempoConfuso = 0;
            }
        }

        if (sendoSugado == true)
        {
            // Shrinks by 1 unit per second on each axis. From a scale of 1 that takes about 1 s,
            // after which the enemy and its bar are removed without the death particles.
            if (transform.localScale.x > 0)
                transform.localScale = transform.localScale - new Vector3(1 * delayExec, 1 * delayExec, 1 * delayExec);
            else
            {
                Destroy(barraVida);
                Destroy(this.gameObject);
            }
        }

        if (ativo == false)
        {
            // While inactive, the enemy spins at 500 degrees per second so the ray sweeps a full
            // circle in about 0.72 s.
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
                // The 2 s fallback applies only when the ray hits nothing; a ray hitting some
                // other tagged object keeps the enemy inactive.
                if (tempoAtivar >= 2f)
                    ativo = true;
            }
        }

    }

    public virtual void Atirar()
    {
        // At most one barrier every 5 s, placed at the muzzle and facing along it.
        if (delay >= 5)
        {
            Instantiate(barreira, cano.position, cano.rotation);
            delay = 0;
        }
    }

    /// <summary>
    /// Each tag is checked separately and subtracts its own amount from vida. Death itself is
    /// handled in Update on the next active tick.
    /// </summary>
    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Tiro1")
        {
            vida--;
        }

        if (coll.gameObject.tag == "Tiro2")
        {
            vida--;
        }

        if (coll.gameObject.tag == "Tiro4")
        {
            vida = vida - 2;
        }

        if (coll.gameObject.tag == "Tiro7")
        {
            vida = vida - 3;
        }

        if (coll.gameObject.tag == "Tiro9")
        {
            vida = vida - 5;
        }

        if (coll.gameObject.tag == "TiroEmArea")
        {
            vida = vida - 3;
        }

        if (coll.gameObject.tag == "TiroEmArea2")
        {
            vida = vida - 5;
        }

        if (coll.gameObject.tag == "DanoExplosaoNave10")
        {
            vida = vida - 50;
        }

        if (coll.gameObject.tag == "Tiro6")
        {
            // A second Tiro6 hit does nothing while the marker is still shown or the enemy is
            // already confused. Clearing alvo makes Desviar fall back to the planet.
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

        if (coll.gameObject.tag == "TiroElite1")
        {
            vida = vida - 100;
        }

        if (coll.gameObject.tag == "BuracoNegro")
        {
            // Only sets the flag; Tempo then shrinks the enemy every tick until it disappears.
            sendoSugado = true;
        }
    }

    public virtual void RaioVisao()
    {
        // The ray reaches 100 units along the muzzle's right vector. Its result is also reused by
        // Update on the next tick.
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
        {
            if (confuso == false)
            {
                if (hit.collider.gameObject.tag == "Aeronave")
                {
                    // Seeing the aircraft resets delayGiro, which restarts the direct-tracking
                    // window in Desviar and the turn-rate schedule in Update.
                    delayGiro = 0;
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    veloRot = 200;
                    Atirar();
                    PlanetaAlvo();

                }
                else if (hit.collider.gameObject.tag == "Planeta")
                {
                    // The planet becomes the target only while no aircraft is known; otherwise the
                    // enemy keeps steering toward the aircraft.
                    if (naveObj == null)
                    {
                        alvo = hit.collider.gameObject;
                        veloRot = 200;
                        PlanetaAlvo();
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
                // The confused branch mirrors the one above, with enemies tagged "Inimigo" taking
                // the place of aircraft.
                if (hit.collider.gameObject.tag == "Inimigo")
                {
                    delayGiro = 0;
                    alvo = hit.collider.gameObject;
                    naveObj = hit.collider.gameObject;
                    veloRot = 200;
                    Atirar();
                    PlanetaAlvo();
                }
                else if (hit.collider.gameObject.tag == "Planeta")
                {
                    if (naveObj == null)
                    {
                        alvo = hit.collider.gameObject;
                        veloRot = 200;
                        PlanetaAlvo();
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

    /// <summary>
    /// With no aircraft known, the enemy turns at a constant rate. Otherwise it picks the turn
    /// direction from which quadrant the aircraft is in. For example, an aircraft above and to the
    /// right gives a positive rotation, and at veloRot 200 with delayExec 0.01 that is 2 degrees
    /// per tick.
    /// </summary>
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
                    // After 5 s without a fresh sighting, it stops aiming and circles one way at
                    // half the turn rate.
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

        if (alvo != null)
        {
            // While a target exists, the turn rate grows by 250 per second for the first 2 s after
            // delayGiro was reset; 200 becomes about 700 by then. After that it drops to 25, and
            // the speed is raised to 0.7.
            if (veloRot < 1000)
            {
                if (delayGiro < 2f)
                    veloRot += 250f * delayExec;
                else
                {
                    veloRot = 25;
                    velocidade = 0.7f;
                }
            }
        }
        if (alvo == null)
        {
            // An empty target falls back to the object tagged "Planeta", for example after a Tiro6
            // hit clears it.
            alvo = GameObject.FindWithTag("Planeta");
        }
    }

    /// <summary>
    /// alvo must be non-null here; each caller in RaioVisao assigns it just before the call.
    /// Whichever distance does not apply is set to 10, which is above both the 1.5 and 0.75
    /// thresholds Update checks.
    /// </summary>
    public virtual void PlanetaAlvo()
    {
        alvoPlaneta = true;

        if (naveObj == null)
        {
            posiInim = transform.position;
            posiPlanet = alvo.transform.position;
            distPlaneta = Vector2.Distance(posiInim, posiPlanet);
        }
        else
        {
            distPlaneta = 10f;
        }

        if (naveObj != null)
        {
            posiInim = transform.position;
            posiNave = alvo.transform.position;
            distNave = Vector2.Distance(posiInim, posiNave);
        }
        else
        {
            distNave = 10f;
        }
    }

    public virtual void BarraDeVida()
    {
        // The first call only records the starting health (10 from Start) as the maximum. A
        // vidaMax already set in the Inspector skips this step.
        if (vidaMax == 0)
        {
            vidaMax = vida;

        }
        else
        {
            vidaAtu = vida;
            // The fill's width is current health over maximum; for example, 7 of 10 scales it to
            // 0.7. The bar is then placed 0.25 left of and 0.5 above the enemy.
            barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
        }
    }

    public virtual void Main()
    {
    }

    
}
