/*
 * Drives an enemy that chases objects tagged Aeronave, falls back to a Planeta, and fires from a
 * pool of reused shots. Each logic tick is gated by delayExec. Tempo advances timers and the
 * silenced, confused and black-hole states, and BarraDeVida redraws its bar. Once active, the
 * enemy moves along its local x axis while RaioVisao casts a 100-unit ray from cano to choose
 * between firing through Atirar and turning through Desviar. Update forces veloRot to 500 in fixed
 * delayGiro windows. Trigger hits lower vida or set states; at zero or below it pays 20, drops
 * ouro and splits into three filho objects.
 */
using UnityEngine;

public class Inimigo08IA : MonoBehaviour {

    public GameObject barraVidaObj;
    public GameObject barraObj;
    public GameObject barraVida;
    public float vidaMax;
    public float vidaAtu;
    public GameObject barra;
    public HP vidaScript;

    /// <summary>
    /// Template cloned into every slot of listaTiros in Start.
    /// </summary>
    public GameObject tiro;
    public GameObject ouro;
    public GameObject filho;
    public float delay;
    /// <summary>
    /// Seconds since the last shot, the last Tiro1, Tiro2 or TiroEmArea hit, or the loss of
    /// naveObj. It selects the turn pattern in Desviar and the 500-degree windows in Update.
    /// </summary>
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
    public bool haNaves;
    /// <summary>
    /// The Aeronave being chased; while it is held, a planet in the ray no longer becomes the
    /// target.
    /// </summary>
    public GameObject naveObj;
    public InterfaceScript interfaceScript;
    public bool silenciado;
    public float tempoSilenciado;

    public bool confuso;
    public GameObject confusoObjBase;
    public GameObject confusoObj;
    public float tempoConfuso;
    public bool sendoSugado;
    public float delayExec;

    /// <summary>
    /// Pool sized in the inspector; shots are reused by reactivation rather than instantiated per
    /// shot.
    /// </summary>
    public GameObject[] listaTiros;
    public int qntidTiros;
    /// <summary>
    /// Inactive pool entry chosen by the previous Atirar call for the next shot.
    /// </summary>
    public GameObject ultimoInativo;

    // Use this for initialization
    void Start () {
        velocidade = 0.2f;
        veloRot = 25;
        vida = 25;

        barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity);
        barra = Instantiate(barraObj, transform.position, Quaternion.identity);

        barra.transform.SetParent(barraVida.transform);

        vidaScript.barra = barraVida;

        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));

        // One confusion marker per enemy, created up front and shown on a Tiro6 hit.
        confusoObj = Instantiate(confusoObjBase);

        // Each slot becomes a fresh clone of tiro, created without a parent, so the clones are not
        // children of this enemy.
        for (int i = 0; i < listaTiros.Length; i++)
        {
            listaTiros[i] = Instantiate(tiro);
        }   
    }
	
	// Update is called once per frame
	void Update () {
        delayExec += 1 * Time.deltaTime;

        if (delayExec >= 0.01f)
        {
            Tempo();
            BarraDeVida();

            if (ativo == true)
            {

                // alvoPlaneta is set by PlanetaAlvo and cleared when RaioVisao sees its target.
                if (alvoPlaneta == false)
                {
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else if (distPlaneta <= 2)
                {
                    // Within 2 units of its planet it holds position and fires whenever the stored
                    // ray still hits a Planeta.
                    if (hit.collider != null)
                    {
                        if (hit.collider.gameObject.tag == "Planeta")
                        {
                            Atirar();
                        }

                    }

                }

                else
                {
                    // While approaching a planet that is further away, speed is pinned at 0.2 on
                    // each tick.
                    velocidade = 0.2f;
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                cano = canoObj.transform;

                RaioVisao();

                // Example: the 25 health from Start takes 25 Tiro1 hits, or a single
                // DanoExplosaoNave10 hit of 50.
                if (vida <= 0)
                {
                    Instantiate(ouro, transform.position, Quaternion.identity);
                    Destroy(barraVida);
                    interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 20;
                    Instantiate(part, transform.position, Quaternion.identity); // Cria rastro na explosão  
                    // The three filho copies appear below, upper right and upper left of the
                    // centre, with the enemy's rotation.
                    Instantiate(filho, transform.position + new Vector3(0f, -0.3f), transform.rotation);
                    Instantiate(filho, transform.position + new Vector3(0.3f, 0.2f), transform.rotation);
                    Instantiate(filho, transform.position + new Vector3(-0.3f, 0.2f), transform.rotation);

                    Destroy(gameObject);
                }

                // Losing naveObj restarts delayGiro and searches for any Aeronave; naveObj stays
                // empty if none exists.
                if (!naveObj)
                {
                    delayGiro = 0;
                    naveObj = GameObject.FindWithTag("Aeronave");
                }

                else
                {
                    // These windows run after RaioVisao, so on those ticks veloRot ends at 500
                    // whatever Desviar set. Example: delayGiro 3 gives 500, delayGiro 6 leaves
                    // Desviar's value, and 20 gives 500 until a shot or hit resets delayGiro.
                    if (delayGiro >= 2 && delayGiro <= 5)
                    {
                        veloRot = 500;
                    }

                    if (delayGiro >= 7 && delayGiro <= 10)
                    {
                        veloRot = 500;
                    }

                    if (delayGiro >= 12 && delayGiro <= 17)
                    {
                        veloRot = 500;
                    }

                    if (delayGiro >= 19)
                    {
                        veloRot = 500;
                    }
                }
            }
            delayExec = 0;     
        }

    }

    public virtual void Atirar()
    {
        // Fires at most once per second and only when not silenced. While silenced, delay keeps
        // growing, so the first call after silence ends fires at once.
        if (delay >= 1f)
        {           
            if (silenciado == false)
            {

                // Fires the entry chosen by the previous call, placed and rotated at the muzzle.
                // On the first call ultimoInativo is empty, so nothing is fired, though delay and
                // delayGiro still reset.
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
        }

        // Scans the whole pool on every call, even between shots, and keeps the last inactive
        // entry, the one with the highest index, for the next shot.
        for (int i = 0; i < listaTiros.Length; i++)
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
    }

    public virtual void Tempo()
    {
        // delay gates Atirar, delayGiro drives the turn patterns, and tempoAtivar drives the 2 s
        // activation fallback.
        delay += 1 * delayExec;
        delayGiro += 1 * delayExec;
        tempoAtivar += 1 * delayExec;

        // Silence lasts 3 s; a new Tiro3 hit during silence does not restart its clock, since only
        // the flag is set.
        if (silenciado == true)
        {
            tempoSilenciado += 1 * delayExec;

            if (tempoSilenciado >= 3)
            {
                silenciado = false;
                tempoSilenciado = 0;
            }
        }

        // Confusion also lasts 3 s; confusoObj is not deactivated here, so a later Tiro6 reapplies
        // confusion only if that marker has become inactive.
        if (confuso == true)
        {          
            tempoConfuso += 1 * delayExec;

            if (tempoConfuso >= 3)
            {
                confuso = false;
                tempoConfuso = 0;
            }
        }

        if (sendoSugado == true)
        {
            // Shrinks one unit per second on each axis, then removes the bar and the enemy.
            if (transform.localScale.x > 0)
            {
                transform.localScale = transform.localScale - new Vector3(1 * delayExec, 1 * delayExec, 1 * delayExec);
            }

            else
            {
                Destroy(barraVida);
                Destroy(gameObject);
            }
        }

        // While inactive it spins at 500 degrees per second and activates on seeing an Aeronave or
        // a Planeta, or after 2 s on a tick whose ray hits nothing.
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

                else if (hit.collider.gameObject.tag == "Planeta")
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

    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        // Tags are checked independently; only Tiro1, Tiro2 and TiroEmArea also reset delayGiro,
        // which restarts the turn pattern in Desviar.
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
            delayGiro = 0;
        }

        if (coll.gameObject.tag == "TiroEmArea2")
        {
            vida -= 5;
        }
     
        if (coll.gameObject.tag == "DanoExplosaoNave10")
        {
            vida -= 50;
        }
       
        // Dano de ataque Silenciador
        if (coll.gameObject.tag == "Tiro3")
        {
            silenciado = true;
        }

        // Dano de ataque Confusor
        if (coll.gameObject.tag == "Tiro6")
        {
            // Confusion applies only when neither the flag nor the marker is active; clearing alvo
            // drops the current target.
            if (confusoObj.activeSelf == false && confuso == false)
            {
                confusoObj.transform.position = transform.position;
                confusoObj.transform.rotation = Quaternion.identity;
                confusoObj.SetActive(true);
                confuso = true;
                alvo = null;
            }
        }

        // Dano de ataque de Elite 1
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
    /// Normally an Aeronave is the target; while confused, an Inimigo-tagged object takes that role
    /// instead. A seen target is stored in alvo and naveObj, Atirar is called subject to its own
    /// gates, and planet mode is cancelled. A planet becomes the target only while naveObj is
    /// empty. Anything else, or an empty ray, falls through to Desviar.
    /// </summary>
    public virtual void RaioVisao()
    {
        hit = Physics2D.Raycast(cano.position, cano.right, 100);

        if (hit.collider != null)
        {
            if (confuso == false)
            {
                if (hit.collider.gameObject.tag == "Aeronave") // Se ver um alvo
                {
                    alvo = hit.collider.gameObject; // Armazena alvo
                    naveObj = hit.collider.gameObject; // Armazena alvo
                    veloRot = 200; // Gira rapido
                    Atirar(); // Atirar a todo momento                  
                    alvoPlaneta = false; // Não defende planeta
                    if (velocidade > 0.2f) // Começa a reduzir velocidade
                    {
                        velocidade = velocidade - 0.1f * delayExec;
                    }
                }

                else if (hit.collider.gameObject.tag == "Planeta") // Se ver um alvo
                {
                    // With a ship already held, the planet is ignored and Desviar keeps turning
                    // relative to that ship.
                    if (!naveObj)
                    {
                        alvo = hit.collider.gameObject; // Armazena alvo                       
                        veloRot = 200; // Gira rapido
                        PlanetaAlvo(); // Sinal de planeta alvo
                        if (velocidade > 0.2f) // Começa a reduzir velocidade
                        {
                            velocidade = velocidade - 0.1f * delayExec; // Começa a reduzir velocidade
                        }
                    }

                    else
                    {
                        Desviar(); // Busca alvo no mapa
                    }
                      
                }

                else
                {
                    Desviar(); // Busca alvo no mapa
                }
                
            }

            else
            {
                if (hit.collider.gameObject.tag == "Inimigo") // Se ver um alvo
                {
                    alvo = hit.collider.gameObject; // Armazena alvo
                    naveObj = hit.collider.gameObject; // Armazena alvo
                    veloRot = 200; // Gira rapido
                    Atirar(); // Atirar a todo momento                  
                    alvoPlaneta = false; // Não defende planeta
                    if (velocidade > 0.2f) // Começa a reduzir velocidade
                    {
                        velocidade = velocidade - 0.1f * delayExec;
                    }
                }

                else if (hit.collider.gameObject.tag == "Planeta") // Se ver um alvo
                {
                    if (!naveObj)
                    {
                        alvo = hit.collider.gameObject; // Armazena alvo
                        veloRot = 200; // Gira rapido
                        PlanetaAlvo(); // Sinal de planeta alvo
                        if (velocidade > 0.2f) // Começa a reduzir velocidade
                        {
                            velocidade = velocidade - 0.1f * delayExec; // Começa a reduzir velocidade
                        }
                    }

                    else
                    {
                        Desviar(); // Busca alvo no mapa
                    }

                }

                else
                {
                    Desviar(); // Busca alvo no mapa
                }
            }          
        }

        else
        {
            Desviar(); // Busca alvo no mapa
        }
    }

    /// <summary>
    /// With a ship held and delayGiro under 5 s, the rotation sign depends on which quadrant the
    /// ship lies in; after 5 s the enemy circles counter-clockwise at half veloRot. Example: a ship
    /// above and to the right turns it by +veloRot, one below and to the right by -veloRot.
    /// </summary>
    public virtual void Desviar()
    {
        if (naveObj)
        {
            if (naveObj.transform.position.y > transform.position.y)
            {
                if (delayGiro < 5f)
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
                    transform.Rotate(0, 0, veloRot/2 * delayExec);
                }
                
            }
            else
            {
                if (delayGiro < 5f)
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
                    transform.Rotate(0, 0, veloRot/2 * delayExec);
                }
            }
        }

        else
        {
            // Without a ship it simply spins at veloRot.
            transform.Rotate(0, 0, veloRot * delayExec);
        }

        // Regains speed at 0.1 per second, up to 0.5.
        if (velocidade < 0.5f)
        {
            velocidade = velocidade + 0.1f * delayExec;
        }

        // While a target is held and veloRot is under 1000, veloRot climbs 250 degrees per second
        // during the first 2 s after a shot, then drops to 25. Example: from 200 at 0.0167 s per
        // tick, it gains about 4.2 per tick.
        if (alvo)
        {
            if (veloRot < 1000)
            {
                if (delay < 2f)
                {
                    veloRot = veloRot + 250f * delayExec;
                }

                else
                {
                    veloRot = 25;
                }
            }
        }

        // With no target held, any Planeta is taken as alvo.
        if (!alvo) { alvo = GameObject.FindWithTag("Planeta"); }
                
    }

    public virtual void PlanetaAlvo()
    {
        // Records the distance to the held planet; Update compares it with 2.
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;
        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }

    public virtual void BarraDeVida()
    {
        // A vidaMax of zero is filled from vida on the first tick. Example: a maximum of 25 with
        // 10 left gives an x scale of 0.4.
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
