/*
 * Drives an enemy that seeks planets and carries its own health bar. Each logic tick is gated by
 * delayExec; on each one, Tempo advances the timers, Atirar spawns three filho objects every 5 s,
 * and BarraDeVida redraws the bar. Once active, the enemy moves along its local x axis while
 * RaioVisao steers it with a 100-unit ray from cano. Seeing a Planeta-tagged object sets
 * alvoPlaneta and distPlaneta; within 1.5 units of that planet it explodes if its ray still hits
 * one. Trigger hits lower vida, and at zero or below it drops ouro, pays 10 into
 * interfaceScript.dinheiroAtual and is destroyed; a BuracoNegro shrinks it until it vanishes.
 */
using UnityEngine;

public class Inimigo07IA : MonoBehaviour {

    public GameObject barraVidaObj;
    public GameObject barraObj;
    public GameObject barraVida;
    public float vidaMax;
    public float vidaAtu;
    public GameObject barra;
    public HP vidaScript;

    public GameObject filho;
    public GameObject ouro;
    public GameObject dano;

    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    /// <summary>
    /// Last ray result, shared between methods: Tempo writes it while inactive, RaioVisao writes it
    /// on each active tick, and Update reads it to decide the explosion.
    /// </summary>
    public RaycastHit2D hit;
    public GameObject alvo;
    public float velocidade;
    public float veloRot;
    public float delay;
    public int vida;
    public GameObject part;
    public bool ativo;
    public float tempoAtivar;
    public bool alvoPlaneta;
    public Vector2 posiInim;
    public Vector2 posiPlanet;
    /// <summary>
    /// Refreshed only on ticks where the ray hits a planet, so between those ticks it keeps the
    /// last measured value.
    /// </summary>
    public float distPlaneta;
    public Vector2 posiAlvo;
    public float distAlvo;
    public InterfaceScript interfaceScript;
    public bool sendoSugado;
    /// <summary>
    /// Time accumulated since the last logic tick; every timer and movement step in the class is
    /// scaled by it.
    /// </summary>
    public float delayExec;

    // Use this for initialization
    void Start () {
        velocidade = 0.2f;
        veloRot = 25;
        vida = 20;

        // The bar and its fill are scene objects separate from the enemy, so every path in this
        // class that destroys the enemy also destroys barraVida; BarraDeVida moves the bar after
        // the enemy on each tick.
        barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity);
        barra = Instantiate(barraObj, transform.position, Quaternion.identity);

        // Parenting the fill to the bar means destroying barraVida removes both.
        barra.transform.SetParent(barraVida.transform);
        
        // Expects vidaScript to be set beforehand; it is handed the new bar object.
        vidaScript.barra = barraVida;

        // Looks up the camera object by name once; the money reward on death goes through this
        // reference.
        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));
    }
	
	// Update is called once per frame
	void Update () {
        // Logic runs only once this accumulates 0.01 s; movement and timers then advance by all
        // of the accumulated time.
        delayExec += 1 * Time.deltaTime;

        // Example: at 60 frames per second deltaTime is about 0.0167, so every frame passes the
        // gate and each step uses roughly 0.0167 s.
        if (delayExec >= 0.01f)
        {
            Tempo();
            Atirar();
            BarraDeVida();

            if (ativo == true)
            {

                // Before any planet has been seen, it drifts forward at the current speed, which
                // Desviar raises toward 0.5.
                if (alvoPlaneta == false)
                {
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else if (distPlaneta <= 1.5f)
                {
                    // Within 1.5 units the enemy stops translating; it explodes only when the ray
                    // stored on the previous tick hits a Planeta.
                    if (hit.collider != null)
                    {
                        if (hit.collider.gameObject.tag == "Planeta")
                        {
                            Destroy(barraVida);
                            Instantiate(part, transform.position, Quaternion.identity); // Cria rastro na explosão  
                            Instantiate(dano, transform.position, Quaternion.identity); //Cria explosão
                            Destroy(gameObject);
                        }

                    }

                }

                else
                {
                    // Still approaching a seen planet: speed is pinned back to 0.2 on each tick,
                    // undoing any gain from Desviar.
                    velocidade = 0.2f;
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                // RaioVisao casts from cano, so cano is refreshed from canoObj just before the
                // sight check.
                cano = canoObj.transform;

                RaioVisao();

                // Damage arrives through OnTriggerEnter2D between ticks and is acted on here, only
                // while the enemy is active.
                if (vida <= 0)
                {
                    Instantiate(ouro, transform.position, Quaternion.identity);
                    Destroy(barraVida);
                    interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 10;
                    Instantiate(part, transform.position, Quaternion.identity); // Cria rastro na explosão  
                    Destroy(gameObject);
                }
                
            }
            // The whole accumulated time was used above, so the counter starts again from zero.
            delayExec = 0;
        }
        
    }

    public virtual void Tempo()
    {
        // tempoAtivar drives the 2 s activation fallback, and delay drives the 5 s spawn cycle in
        // Atirar.
        tempoAtivar += 1 * delayExec;
        delay += 1 * delayExec;

        if (sendoSugado == true)
        {
            // Shrinks every axis by one unit per second; from a scale of 1 the enemy vanishes
            // after about 1 s.
            if (transform.localScale.x > 0)
            {
                transform.localScale = transform.localScale - new Vector3 (1 * delayExec, 1 * delayExec, 1 * delayExec);
            }

            else
            {
                Destroy(barraVida);
                Destroy(gameObject);
            }
        } 

        // While inactive it spins at 500 degrees per second. It activates as soon as its ray meets
        // a planet, or after 2 s on a tick whose ray hits nothing; a hit on any other object does
        // neither.
        if (ativo == false)
        {
            transform.Rotate(0, 0, 500 * delayExec);
            hit = Physics2D.Raycast(cano.position, cano.right, 100);

            if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Planeta")
                {
                    ativo = true;
                }

            }

            else
            {
                if (tempoAtivar >= 2f)
                {
                    ativo = true;
                }
            }
        }       
    }

    public virtual void Atirar()
    {
        // Example: at 0.0167 s per tick, delay reaches 5 after about 300 ticks; the three copies
        // appear below, upper right and upper left of the centre.
        if (delay >= 5f)
        {       
            Instantiate(filho, transform.position + new Vector3(0f, -0.3f), transform.rotation);
            Instantiate(filho, transform.position + new Vector3(0.3f, 0.2f), transform.rotation);
            Instantiate(filho, transform.position + new Vector3(-0.3f, 0.2f), transform.rotation);
            delay = 0;
            
        }
    }

    /// <summary>
    /// Each matching tag subtracts its amount independently, even while the enemy is inactive;
    /// BuracoNegro only starts the shrinking done in Tempo.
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
            vida -= 2;
        }

        if (coll.gameObject.tag == "Tiro7")
        {
            vida -= 3;
        }

        if (coll.gameObject.tag == "Tiro8")
        {
            vida -= 5;
        }

        if (coll.gameObject.tag == "Tiro9")
        {
            vida -= 5;
        }

        if (coll.gameObject.tag == "TiroEmArea")
        {
            vida -= 3;
        }

        if (coll.gameObject.tag == "TiroEmArea2")
        {
            vida -= 5;
        }

        if (coll.gameObject.tag == "DanoExplosaoNave10")
        {
            vida -= 50;
        }

        if (coll.gameObject.tag == "TiroElite1")
        {
            vida -= 100;
        }

        if (coll.gameObject.tag == "BuracoNegro")
        {
            sendoSugado = true;
        }
    }
    
    /// <summary>
    /// A planet in the ray becomes the target and raises veloRot to 200, which persists for later
    /// turns. An empty ray turns and speeds up the enemy through Desviar, and a hit on any other
    /// object does neither.
    /// </summary>
    public virtual void RaioVisao()
    {
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Planeta")
                {
                    alvo = hit.collider.gameObject;
                    veloRot = 200;
                    PlanetaAlvo();
                }
            }
        else
        {
            Desviar();
        }
        
    }

    public virtual void Desviar()
    {
        // Turns at veloRot degrees per second and raises speed by 0.1 per second while below 0.5;
        // going from 0.2 to 0.5 takes about 3 s.
        transform.Rotate(0, 0, veloRot * delayExec);
        if (velocidade < 0.5f)
        {
            velocidade = velocidade + 0.1f * delayExec;
        }
        // Falls back to any object tagged Planeta while no target is held.
        if (!alvo) { alvo = GameObject.FindWithTag("Planeta"); }
        
    }

    public virtual void PlanetaAlvo()
    {
        // Nothing in this class clears alvoPlaneta, so once set, Update stays in its approach
        // branches.
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;
        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }

    public virtual void BarraDeVida()
    {
        // A vidaMax of zero means unset: the first tick copies vida (20 from Start) and draws
        // nothing. Example: after 5 damage the fill's x scale is 15 / 20 = 0.75, with the bar 0.25
        // left of and 0.5 above the enemy.
        if (vidaMax == 0)
        {
            vidaMax = vida;
        }

        else
        {
            vidaAtu = vida;
            barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
        }

    }
}
