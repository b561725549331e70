/*
 * Drives a short-lived enemy that hunts objects tagged Aeronave and explodes on reaching them.
 * Update gates its logic on accumulated delayExec. Tempo counts activation and a 20 s lifetime,
 * after which the enemy explodes wherever it is. Once active, it moves along its local x axis
 * while RaioVisao steers it with a 100-unit ray from cano. It has no health bar of its own; each
 * explosion or shrink-out instead destroys the barraVida held by protecaoScript.
 */
using UnityEngine;

public class Inimigo07IAMini : MonoBehaviour {

    public GameObject explosao;
    public GameObject dano; 

    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    public RaycastHit2D hit;
    public GameObject alvo;
    public float velocidade;
    public float veloRot;
    /// <summary>
    /// Seconds lived; at 20, Tempo makes the unit explode.
    /// </summary>
    public float morte;
    public int vida;
    public GameObject part;
    public bool ativo;
    public float tempoAtivar;
    public bool alvoPlaneta;
    public Vector2 posiInim;
    public Vector2 posiPlanet;
    public float distPlaneta;
    public Vector2 posiAlvo;
    public float distAlvo;
    public InterfaceScript interfaceScript;
    public bool sendoSugado;

    /// <summary>
    /// Expected to be assigned before any destruction path that reads its barraVida.
    /// </summary>
    public ProtecaoInimigo7 protecaoScript;
    public float delayExec;

    // Use this for initialization
    void Start () {
        // Speed starts at 0.5, the cap Desviar accelerates toward, so Desviar's acceleration has
        // no effect from this value.
        velocidade = 0.5f;
        veloRot = 25;
        vida = 10;

        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));
    }
	
	// Update is called once per frame
	void Update () {
        delayExec += 1 * Time.deltaTime;

        if (delayExec >= 0.01f)
        {
            Tempo();

            if (ativo == true)
            {

                // With no Aeronave seen yet it drifts forward. Once one is seen, it approaches at
                // 0.5 until within 1 unit, then stops and explodes on a tick whose stored ray hits
                // an Aeronave.
                if (alvoPlaneta == false)
                {
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else if (distPlaneta <= 1)
                {
                    if (hit.collider != null)
                    {
                        if (hit.collider.gameObject.tag == "Aeronave")
                        {
                            Destroy(protecaoScript.barraVida);
                            Instantiate(explosao, transform.position, Quaternion.identity); // Cria rastro na explosão  
                            Instantiate(dano, transform.position, Quaternion.identity); //Cria explosão
                            Destroy(gameObject);
                        }

                    }

                }

                else
                {
                    velocidade = 0.5f;
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                cano = canoObj.transform;

                RaioVisao();

                // Dying this way spawns only part, without dano or any reward.
                if (vida <= 0)
                {
                    Instantiate(part, transform.position, Quaternion.identity); // Cria rastro na explosão  
                    Destroy(gameObject);
                }

            }
            delayExec = 0;
        }

    }

    public virtual void Tempo()
    {
        tempoAtivar += 1 * delayExec;
        morte += 1 * delayExec;

        // Example: at 60 frames per second this triggers after roughly 1200 ticks; it spawns both
        // explosion objects.
        if (morte >= 20)
        {
            Destroy(protecaoScript.barraVida);
            Instantiate(explosao, transform.position, Quaternion.identity); // Cria rastro na explosão  
            Instantiate(dano, transform.position, Quaternion.identity); //Cria explosão
            Destroy(gameObject);
        }

        if (sendoSugado == true)
        {
            // Shrinks one unit per second on each axis, then removes itself and the protector's
            // bar.
            if (transform.localScale.x > 0)
            {
                transform.localScale = transform.localScale - new Vector3(1 * delayExec, 1 * delayExec, 1 * delayExec);
            }

            else
            {
                Destroy(protecaoScript.barraVida);
                Destroy(gameObject);
            }
        }

        // While inactive it spins at 500 degrees per second and activates on seeing an Aeronave,
        // or after 2 s on a tick whose ray hits nothing.
        if (ativo == false)
        {
            transform.Rotate(0, 0, 500 * delayExec);
            hit = Physics2D.Raycast(cano.position, cano.right, 100);

            if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Aeronave")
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

    /// <summary>
    /// Only BuracoNegro is handled here; no shot tag reduces vida in this class.
    /// </summary>
    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "BuracoNegro")
        {
            sendoSugado = true;
        }     
    }

    /// <summary>
    /// Only an Aeronave in the ray sets the target and raises veloRot to 200. An empty ray calls
    /// Desviar, and any other hit leaves the heading unchanged.
    /// </summary>
    public virtual void RaioVisao()
    {
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
        {
            if (hit.collider.gameObject.tag == "Aeronave")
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
        transform.Rotate(0, 0, veloRot * delayExec);
        if (velocidade < 0.5f)
        {
            velocidade = velocidade + 0.1f * delayExec;
        }
        // Fills alvo with any Aeronave while none is held.
        if (!alvo) { alvo = GameObject.FindWithTag("Aeronave"); }

    }

    public virtual void PlanetaAlvo()
    {
        // Records the distance to the Aeronave in the planet-named fields, which Update compares
        // against 1.
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;
        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }
}
