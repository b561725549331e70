using UnityEngine;

/// <summary>
/// Enemy that spins in place until its ray sees a target, then flies forward and fires one pooled
/// shot at a time. It drops gold and 10 money on death.
/// </summary>
[System.Serializable]
public class Inimigo01IA : MonoBehaviour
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

    public InterfaceScript interfaceScript;

    public bool silenciado;
    public float tempoSilenciado;

    public bool confuso;
    public GameObject confusoObjBase;
    public GameObject confusoObj;
    public float tempoConfuso;

    public float delayExec;

    public GameObject[] listaTiros;
    public int qntidTiros;
    public GameObject ultimoInativo;

    /// <summary>
    /// Start sets the base speed, turn rate and life, so the Inspector values for these are
    /// replaced. The pool fills every slot of listaTiros, so the array length set in the Inspector
    /// is the pool size.
    /// </summary>
    public virtual void Start()
    {

        //Declarando variáveis - Comuns da arma
        velocidade = 0.2f;
        veloRot = 50;
        vida = 5;

        //Configuração da barra de vida
        //Cria um barra base 
        barraVida = (GameObject)Instantiate(barraVidaObj, transform.position, Quaternion.identity);

        //Cria um objeto para ser a barra de vida
        barra = (GameObject)Instantiate(barraObj, transform.position, Quaternion.identity);

        //Define que a barra é filha da barra base esvaziada
        barra.transform.SetParent(barraVida.transform);

        //Busca interface da tela e vincula alguns scripts
        interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));

        //Configuração da confusão
        //Cria objeto base da confusão
        confusoObj = Instantiate(confusoObjBase);

        //sistema de pooling
        //percorre a lista e cria os tiros a cada posição com o objeto base que foi explicado na inspector
        for (int i = 0; i < listaTiros.Length; i = i + 1)
        {
            listaTiros[i] = Instantiate<GameObject>(tiro);
        }
    }

    /// <summary>
    /// The body runs only after at least 0.01 s has built up in delayExec. Movement and timers
    /// inside it scale by all of that built-up time.
    /// </summary>
    public virtual void Update()
    {
        delayExec = delayExec + 1 * Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            // Timers and activation run before the movement block, so the frame that sets ativo
            // already moves and casts the sight ray.
            Tempo();
            BarraDeVida();
            if (ativo == true)
            {
                #region movimento
                if (alvoPlaneta == false)
                {
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else if (alvoPlaneta == true)
                {
                    // distPlaneta is refreshed only while the ray sees the planet, so the ship
                    // stops closing in at 2 units and fires only while the ray still hits the
                    // planet.
                    if (distPlaneta > 2)
                    {
                        // Approaching the planet resets speed to the 0.2 base, cancelling the
                        // extra speed gained while searching.
                        velocidade = 0.2f;
                        transform.Translate(velocidade * delayExec, 0, 0);
                    }
                    else if (hit.collider != null)
                    {
                        if (hit.collider.gameObject.tag == "Planeta")
                        {
                            Atirar();
                        }
                    }
                }
                #endregion
                #region Raioderecharada
                // cano must be set before RaioVisao casts from it. Tempo also casts from cano
                // while inactive and relies on the Inspector value until this line first runs.
                cano = canoObj.transform;
                RaioVisao();
                #endregion

                // Death is checked only while active. Damage taken during the spin-up is applied
                // on the first active pass.
                if(vida <= 0) //Quando a vida chega a 0 ou menos
                {
                    Instantiate(ouro, transform.position, Quaternion.identity); // Instancia o ouro
                    Destroy(barraVida); //Destroi barra de vida
                    // Money is added to the shared interface once here, just before the ship is
                    // destroyed.
                    interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 10; //dinheiro atual da score recebe 10 a cada inimigo morto
                    Instantiate(part, transform.position, Quaternion.identity); //Instancia explosão nele

                    //Destróis depois que colocou a explosão
                    Destroy(gameObject);
                }
            }
            delayExec = 0;
        }
    }

    /// <summary>
    /// The shot fired is the one picked on the previous call. The scan at the end leaves
    /// ultimoInativo on the last inactive entry in the array, so the first call after Start only
    /// picks and fires nothing.
    /// </summary>
    public virtual void Atirar()
    {
        // Allows at most one shot every 0.2 s. The timer is reset only when a shot is allowed and
        // the ship is not silenced.
        if (delay >= 0.2f) //Delay para atirar
        {
            if (silenciado == false)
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
                delay = 0; //Reset do delay
            }
        }

        // This scan runs on every call, even when the cooldown or silence blocks the shot.
        for (int i = 0; i < listaTiros.Length; i = i + 1)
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

    /// <summary>
    /// Runs every pass, active or not: it advances the shot cooldown, the activation timer and the
    /// 3 s silence and confusion timers.
    /// </summary>
    public virtual void Tempo()
    {
        //Adiciona 1 no delay
        delay = delay + 1 * delayExec;
        tempoAtivar = tempoAtivar + 1 * delayExec;

        if (silenciado == true)
        {
            tempoSilenciado = tempoSilenciado + 1 * delayExec; //Adição do tempo de silencio
            // Silence lasts 3 s from the hit. Being hit again while silenced neither restarts nor
            // extends it.
            if (tempoSilenciado >= 3)
            {
                silenciado = false; //Desativando a afetação do silêncio
                tempoSilenciado = 0; //Reset no tempo do silencio
            }
        }//Bloco que faz o tempo do silencio ser ativo

        if (confuso == true)
        {
            tempoConfuso = tempoConfuso + 1 * delayExec; //Adição do tempo da confusão
            if (tempoConfuso >= 3)
            {
                confuso = false; //Desativando a afetação da confusão
                tempoConfuso = 0; //Reset no tempo da confusão
            }
        }//Bloco que faz o tempo da confusão ser ativo

        // While inactive the ship spins at 500 degrees per second. It wakes when the ray sees the
        // ship or the planet, or after 2 s.
        if (ativo == false)
        {
            //Sistema de ativação do inimigo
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
            else if (tempoAtivar >= 2f)
            {
                ativo = true;
            }
        }
    }

    /// <summary>
    /// Damage by tag, starting from vida 5. For example, one Tiro4 and one Tiro7 hit (2 + 3) kill
    /// the ship. More than one tag block can never match a single collider, since it has only one
    /// tag.
    /// </summary>
    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Tiro1") //Os diferentes tags são danos diferentes
        {
            vida = vida - 1; //Se a vida for 0 morre
        }
        if (coll.gameObject.tag == "Tiro2")
        {
            vida = vida - 1;
        }
        if (coll.gameObject.tag == "Tiro4")
        {
            vida = vida - 2;
        }
        if (coll.gameObject.tag == "Tiro7")
        {
            vida = vida - 3;
        }
        if (coll.gameObject.tag == "TiroEmArea")
        {
            vida = vida - 3;
        }
        if (coll.gameObject.tag == "TiroEmArea2")
        {
            vida = vida - 5;
        }
        if (coll.gameObject.tag == "DanoExplosaoNave10") //Dano dinstribuido da explosão da nave
        {
            vida = vida - 50;
        }
        if (coll.gameObject.tag == "Tiro3") //Silêncio
        {
            silenciado = true;
        }
        if (coll.gameObject.tag == "Tiro6") //Confusão campo de dercabrege lançado no chão
        {
            // Confusion starts only if its field is idle and the ship is not already confused, so
            // repeat hits do not move the field. Clearing alvo makes Desviar pick up the planet
            // again.
            if (confusoObj.activeSelf == false && confuso == false)
            {
                confusoObj.transform.position = transform.position;
                confusoObj.transform.rotation = Quaternion.identity;//Rotação zero
                confusoObj.SetActive(true);
                confuso = true;
                alvo = null;
            }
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

    /// <summary>
    /// Casts 100 units along the muzzle's right axis. When confused, the ship attacks "Inimigo"
    /// objects instead of the player's craft. Any other hit, or no hit, makes it turn and search.
    /// </summary>
    public virtual void RaioVisao()
    {
        hit = Physics2D.Raycast(cano.position, cano.right, 100);
        {
            if (hit.collider != null)
            {
                if (confuso == false)
                {
                    if (hit.collider.gameObject.tag == "Aeronave")
                    {
                        alvo = hit.collider.gameObject;
                        Atirar();
                        // Seeing the craft clears alvoPlaneta, so Update goes back to plain
                        // forward flight instead of the planet approach.
                        alvoPlaneta = false;
                        // Extra speed built up while searching decays at 0.1 per second back
                        // toward 0.2.
                        if (velocidade > 0.2f)
                        {
                            velocidade = velocidade - 0.1f * delayExec;
                        }
                    }
                    else if (hit.collider.gameObject.tag == "Planeta")
                    {
                        alvo = hit.collider.gameObject;
                        PlanetaAlvo();
                        if (velocidade > 0.2f)
                        {
                            velocidade = velocidade - 0.1f * delayExec;
                        }
                    }
                    else
                    {
                        Desviar();
                    }
                }
                else
                {
                    if (hit.collider.gameObject.tag == "Inimigo")
                    {
                        alvo = hit.collider.gameObject;
                        Atirar();
                        alvoPlaneta = false;
                        if (velocidade > 0.2f)
                        {
                            velocidade = velocidade - 0.1f * delayExec;
                        }
                    }
                    else if (hit.collider.gameObject.tag == "Planeta")
                    {
                        alvo = hit.collider.gameObject;
                        PlanetaAlvo();
                        if (velocidade > 0.2f)
                        {
                            velocidade = velocidade - 0.1f * delayExec;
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
    }

    /// <summary>
    /// Turns at veloRot and speeds up at 0.1 per second up to 0.5. For example, 3 s of searching
    /// from 0.2 reaches 0.5.
    /// </summary>
    public virtual void Desviar()
    {
        transform.Rotate(0, 0, veloRot * delayExec);
        if (velocidade < 0.5f)
        {
            velocidade = velocidade + 0.1f * delayExec;
        }
        // The Unity object's bool conversion treats a destroyed object as false, so a lost target
        // is replaced by the object tagged "Planeta".
        if (alvo == false)
        {
            alvo = GameObject.FindWithTag("Planeta");
        }
    }

    /// <summary>
    /// alvo must be the planet here; this is only called right after alvo is set to the hit planet.
    /// </summary>
    public virtual void PlanetaAlvo()
    {
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;
        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }

    /// <summary>
    /// The first call records the starting life as the maximum and draws nothing. After that the
    /// bar's x scale is life / max, so vida 3 of 5 gives 0.6. The bar sits 0.25 left of and 0.5
    /// above the ship.
    /// </summary>
    public virtual void BarraDeVida()
    {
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
