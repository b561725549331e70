/*
 * Drives a three-barrel enemy in a 2D Unity scene. It spins in place until its sight ray finds the
 * player ship or a planet, or until two seconds pass, then flies along its local x axis, steering
 * and firing pooled shots from three barrels. Update collects frame time in delayExec and, once at
 * least 0.01 s has built up, calls Tempo for the timers and BarraDeVida for the health bar, then
 * moves, casts the sight ray through RaioVisao and handles death. RaioVisao picks Atirar,
 * PlanetaAlvo or Desviar, and these share hit, alvo, naveObj, velocidade and veloRot, while
 * trigger hits lower vida or start the silence and confusion states that Tempo later clears.
 */
using UnityEngine;

[System.Serializable]
public class Inimigo02IA : MonoBehaviour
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
    /// <summary>
    /// Seconds since the last volley or since certain hits; Update reads it to pick the spin
    /// windows, and Desviar switches to half-rate turning at 5 s.
    /// </summary>
    public float delayGiro;
    public GameObject cano1Obj;
    public GameObject cano2Obj;
    public GameObject cano3Obj;
    public Transform cano1;
    public Transform cano2;
    public Transform cano3;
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
    /// Ship the enemy steers around; while it is set, Desviar turns relative to its position and
    /// RaioVisao ignores planets.
    /// </summary>
    public GameObject naveObj;

    public InterfaceScript interfaceScript;

    public bool silenciado;
    public float tempoSilenciado;

    public bool confuso;
    public GameObject confusoObjBase;
    public GameObject confusoObj;
    public float tempoConfuso;

    /// <summary>
    /// Frame time gathered until it reaches 0.01 s; every timer and movement step in the class
    /// scales by it, and Update then zeroes it.
    /// </summary>
    public float delayExec;

    public GameObject[] listaTiros;
    public int qntidTiros;
    /// <summary>
    /// Pool entry the next shot will use; Atirar refills it with the last inactive entry it finds
    /// in listaTiros.
    /// </summary>
    public GameObject ultimoInativo;

    public virtual void Start()
    {

        //Declarando variáveis - Comuns da arma
        velocidade = 0.2f;
        // Base turn rate in degrees per second; RaioVisao, Update and Desviar overwrite it later.
        veloRot = 25;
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
            // Each slot of the inspector-sized array gets its own copy of tiro, and Atirar only
            // reuses these copies, so with an empty array no pool entry is ever picked.
            listaTiros[i] = Instantiate<GameObject>(tiro);
        }
    }

    public virtual void Update()
    {
        delayExec = delayExec + 1 * Time.deltaTime;
        // Example: at 0.004 s per frame the body runs on the third frame with delayExec at 0.012,
        // so movement and timers cover all three frames at once.
        if (delayExec >= 0.01f)
        {
            Tempo();
            BarraDeVida();
            if (ativo == true)
            {
                #region movimento
                if (alvoPlaneta == false)
                {
                    // Translate moves along the local x axis, so the heading set by the turning
                    // code decides the direction; at the start speed that is 0.2 units per second.
                    transform.Translate(velocidade * delayExec, 0, 0);
                }
                else if (alvoPlaneta == true)
                {
                    // distPlaneta is only refreshed by PlanetaAlvo, so within 2 units the enemy
                    // stops moving and fires at the planet only while the last sight ray still
                    // hits it.
                    if (distPlaneta > 2)
                    {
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
                cano1 = cano1Obj.transform;
                cano2 = cano2Obj.transform;
                cano3 = cano3Obj.transform;
                // Barrel transforms are read again from their objects on every tick before the
                // sight ray uses cano2.
                RaioVisao();
                #endregion

                // The gold and the explosion spawn at the current position, and the health bar is
                // destroyed on its own because it was not made a child of the enemy.
                if (vida <= 0) //Quando a vida chega a 0 ou menos
                {
                    Instantiate(ouro, transform.position, Quaternion.identity); // Instancia o ouro
                    Destroy(barraVida); //Destroi barra de vida
                    interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 20; //dinheiro atual da score recebe 20 a cada inimigo morto
                    Instantiate(part, transform.position, Quaternion.identity); //Instancia explosão nele

                    //Destróis depois que colocou a explosão
                    Destroy(gameObject);
                }

                //Ativação do sistema de giro em torno de si mesmo
                if (!naveObj)
                {
                    // Without a ship reference the spin timer stays at zero, and the enemy looks
                    // up any object tagged Aeronave on every tick.
                    delayGiro = 0;
                    naveObj = GameObject.FindWithTag("Aeronave");
                }
                else
                {
                    // In the delayGiro windows 2–5, 7–10, 11–12 and 17–19 seconds the turn rate
                    // jumps to 500; outside them veloRot keeps whatever value it last had.
                    // Example: 3 s with no volley and no Tiro1, Tiro2 or TiroEmArea hit gives 500.
                    if (delayGiro >= 2 && delayGiro <= 5 || delayGiro >= 7 && delayGiro <= 10)
                    {
                        veloRot = 500;
                    }
                    else if (delayGiro >= 11 && delayGiro <= 12 || delayGiro >= 17 && delayGiro <= 19)
                    {
                        veloRot = 500;
                    }
                }
            }
            delayExec = 0;
        }
    }

    /// <summary>
    /// Fires up to three pooled shots, one per barrel, at most once per 0.5 s of delay and never
    /// while silenced. Each shot uses ultimoInativo only if it is still inactive, and a scan
    /// between shots keeps the last inactive entry of listaTiros, so once the pool runs out the
    /// remaining barrels are skipped. If the very first call already passes the delay check,
    /// ultimoInativo is still null, so cano1 is skipped and only cano2 and cano3 fire.
    /// </summary>
    public virtual void Atirar()
    {
        if (delay >= 0.5f) //Delay para atirar
        {
            if (silenciado == false)
            {
                if (ultimoInativo != null)
                {
                    if (ultimoInativo.activeSelf == false)
                    {
                        ultimoInativo.transform.position = cano1.transform.position;
                        ultimoInativo.transform.rotation = cano1.transform.rotation;
                        ultimoInativo.SetActive(true);
                    }
                }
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

                if (ultimoInativo != null)
                {
                    if (ultimoInativo.activeSelf == false)
                    {
                        ultimoInativo.transform.position = cano2.transform.position;
                        ultimoInativo.transform.rotation = cano2.transform.rotation;
                        ultimoInativo.SetActive(true);
                    }
                }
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
                if (ultimoInativo != null)
                {
                    if (ultimoInativo.activeSelf == false)
                    {
                        ultimoInativo.transform.position = cano3.transform.position;
                        ultimoInativo.transform.rotation = cano3.transform.rotation;
                        ultimoInativo.SetActive(true);
                    }
                }
                delay = 0; //Reset do delay
                delayGiro = 0; //Reset dele também para evitar atrito no giro
            }
        }
        // This scan runs on every call, even when the delay blocks firing, so the next call
        // normally starts with an inactive entry ready.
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

    public virtual void Tempo()
    {
        //Adiciona 1 no delay
        delay = delay + 1 * delayExec;
        delayGiro = delayGiro + 1 * delayExec;
        tempoAtivar = tempoAtivar + 1 * delayExec;

        // A second Tiro3 hit while silenced only sets the flag again; it does not restart the 3 s
        // count.
        if (silenciado == true)
        {
            tempoSilenciado = tempoSilenciado + 1 * delayExec; //Adição do tempo de silencio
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

        // While inactive the enemy spins at 500 degrees per second and sweeps the ray from cano2.
        // If the ray hits something that is neither a ship nor a planet, the 2 s fallback does not
        // fire on that tick, because the timer is checked only when the ray hits nothing.
        if (ativo == false)
        {
            //Sistema de ativação do inimigo
            transform.Rotate(0, 0, 500 * delayExec);
            hit = Physics2D.Raycast(cano2.position, cano2.right, 100);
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
    /// Each tag is tested on its own and vida may go below zero; the enemy is destroyed by Update
    /// on a later tick while it is active. Only Tiro1, Tiro2 and TiroEmArea restart the spin timer.
    /// </summary>
    public virtual void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Tiro1") //Os diferentes tags são danos diferentes
        {
            vida = vida - 1; //Se a vida for 0 morre
            delayGiro = 0; //Reset no delay
        }
        if (coll.gameObject.tag == "Tiro2")
        {
            vida = vida - 1;
            delayGiro = 0; //Reset no delay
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
            delayGiro = 0; //Reset no delay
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
            // A new confusion starts only when the field object is inactive and the state is not
            // running; clearing alvo makes Desviar look up a planet again.
            if(confusoObj.activeSelf == false && confuso == false)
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
    /// Casts a 100-unit ray along the right axis of cano2. Ships are the targets, but while
    /// confused, objects tagged Inimigo take their place. A sighted target sets naveObj, sets
    /// veloRot to 200, fires, leaves planet mode and slows by 0.1 per second while above 0.2. A
    /// planet is taken only when there is no ship reference; anything else, or no hit, leads to
    /// Desviar.
    /// </summary>
    public virtual void RaioVisao()
    {
            hit = Physics2D.Raycast(cano2.position, cano2.right, 100);
        {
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
                        alvoPlaneta = false;
                        if (velocidade > 0.2f)
                        {
                            velocidade = velocidade - 0.1f * delayExec;
                        }
                    }
                    else if (hit.collider.gameObject.tag == "Planeta")
                    {
                        if (!naveObj)
                        {
                            alvo = hit.collider.gameObject;

                            veloRot = 200;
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
                        Desviar();
                    }

                }
                else
                {
                    if (hit.collider.gameObject.tag == "Inimigo")
                    {
                        alvo = hit.collider.gameObject;
                        naveObj = hit.collider.gameObject;
                        veloRot = 200;
                        Atirar();
                        alvoPlaneta = false;
                        if (velocidade > 0.2f)
                        {
                            velocidade = velocidade - 0.1f * delayExec;
                        }
                    }
                    else if (hit.collider.gameObject.tag == "Planeta")
                    {
                        if (!naveObj)
                        {
                            alvo = hit.collider.gameObject;
                            veloRot = 200;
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
    /// Turns the enemy on each tick. With a ship reference and delayGiro under 5 s, the sign of the
    /// turn depends on whether the ship is below or above the enemy and to its left or right. From
    /// 5 s on it turns at half rate with a positive sign, and without a ship reference it turns at
    /// the full rate.
    /// </summary>
    public virtual void Desviar()
    {
        if (naveObj)
        {
            if (naveObj.transform.position.y <= transform.position.y)
            {
                if (delayGiro < 5)
                {
                    if (naveObj.transform.position.x <= transform.position.x)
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
                    if (naveObj.transform.position.x <= transform.position.x)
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
        else
        {
            transform.Rotate(0, 0, veloRot * delayExec);
        }


        // Speeds up by 0.1 per second while under 0.5; going from 0.2 to 0.5 takes about 3 s of
        // steering.
        if (velocidade < 0.5f)
        {
            velocidade = velocidade + 0.1f * delayExec;
        }
        // While alvo is set and veloRot is below 1000, the rate climbs 250 per second until 2 s
        // pass without a volley, then drops back to 25. Example: 200 becomes 700 after 2 s.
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
        // alvo == false uses Unity's object truth test, so a destroyed or missing target is
        // replaced by an object tagged Planeta, or stays null if there is none.
        if (alvo == false)
        {
            alvo = GameObject.FindWithTag("Planeta");
        }
    }

    /// <summary>
    /// Stores both positions and the distance between them; Update uses distPlaneta to choose
    /// between approaching at 0.2 and firing.
    /// </summary>
    public virtual void PlanetaAlvo()
    {
        alvoPlaneta = true;
        posiInim = transform.position;
        posiPlanet = alvo.transform.position;
        distPlaneta = Vector2.Distance(posiInim, posiPlanet);
    }

    /// <summary>
    /// The first call only records vida as vidaMax, so drawing starts on the next tick. After that
    /// the fill scale is vida / vidaMax, for example 3 / 5 = 0.6, and the bar sits 0.25 left of and
    /// 0.5 above the enemy.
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
