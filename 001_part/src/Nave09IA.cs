/*
 * Controls a ship that spins until the ray from its barrel meets an Inimigo or Boss, or until two
 * seconds pass with the ray hitting nothing. After that it fires tiro along the barrel at most
 * every 3 s while a target is in line, and otherwise keeps turning through Desviar. Update limits
 * logic to 0.01 s ticks, and within each tick Tempo advances the fire, activation and silence
 * timers before RaioVisao uses them. OnTriggerEnter2D lowers vida by tag. It can also silence the
 * ship for 3 s through impedidoObj, raise barreira, or start the shrink of sendoSugado.
 */
using UnityEngine;

[System.Serializable]
public class Nave09IA : MonoBehaviour
{
    public GameObject barraVidaObj, barraObj, barraVida;
    public float vidaMax, vidaAtu;
    public GameObject barra;
    public HP vidaScript;
    public GameObject tiro;
    /// <summary>
    /// Seconds since the last shot attempt, counted on every tick even while inactive. A ship alive
    /// for 3 s can therefore fire on its first sighting.
    /// </summary>
    public float delay;

    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    public RaycastHit2D hit;
    public GameObject alvo;
    public float veloRot;
    public int vida;
    public GameObject part;
    public bool ativo;
    public float tempoAtivar;
    /// <summary>
    /// While this is true, Atirar still resets delay but spawns nothing. Tempo clears it after 3 s
    /// of tempoSilence.
    /// </summary>
    public bool silenciado;
    public GameObject impedidoObjBase;
    public GameObject impedidoObj;
    public float tempoSilence;
    public GameObject barreira;
    public bool sendoSugado;
    public float delayExec;

    void Start()
    {
        if (!PlayerPrefs.HasKey("ContagemNave09"))
            PlayerPrefs.SetInt("ContagemNave09", 1);

        veloRot = 200;
        vida = 50;
        barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity) as GameObject;
        barra = Instantiate(barraObj, transform.position, Quaternion.identity) as GameObject;
        barra.transform.SetParent(barraVida.transform);
        vidaScript.barra = barraVida;
        // There is one impedidoObj per ship, made at start and then only moved and activated by
        // OnTriggerEnter2D.
        impedidoObj = Instantiate(impedidoObjBase);
    }

    void Update()
    {
        // Logic runs at most once per 0.01 s. Inside the tick, timers advance by delayExec.
        delayExec += 1 * Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            Tempo();
            BarraDeVida();

            if (ativo)
            {
                cano = canoObj.transform;
                RaioVisao();
                if (vida <= 0)
                {
                    Destroy(barraVida);
                    Instantiate(part, transform.position, Quaternion.identity);
                    Destroy(gameObject);
                }
            }
            delayExec = 0;
        }
    }

    public void Atirar()
    {
        // Example: with delay at 3.2 while silenced, no shot is spawned, delay drops to 0, and the
        // next chance comes 3 s later.
        if (delay >= 3)
        {
            if (!silenciado)
                Instantiate(tiro, cano.position, cano.rotation); // Instancia o tiro
            delay = 0;
        }
    }

    public void Tempo()
    {
        delay += 1 * delayExec;
        tempoAtivar += 1 * delayExec;

        if(silenciado)
        {
            tempoSilence += 1 * delayExec;
            // Example: silenced at tempoSilence 0, with 0.01 s ticks it takes about 300 ticks to
            // reach 3 and clear.
            if(tempoSilence >= 3)
            {
                silenciado = false;
                tempoSilence = 0;
            }
        }
        if (sendoSugado)
        {
            if (transform.localScale.x > 0)
                transform.localScale -= new Vector3(1 * delayExec, 1 * delayExec, 1 * delayExec);
            else
            {
                Destroy(barraVida);
                Destroy(gameObject);
            }
        }
        if (!ativo)
        {
            transform.Rotate(0, 0, 500 * delayExec);

            hit = Physics2D.Raycast(cano.position, cano.right, 100); //[Comprimento]
            if (hit.collider != null)
            {
                if (hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss")
                    ativo = true;
            }
            else if (tempoAtivar >= 2)
                ativo = true;
        }
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // barreira is read with no null check, so it must be assigned. All tags in this block are
        // ignored while the barrier is active.
        if (!barreira.activeSelf)
        {
            if (coll.gameObject.tag == "Tiro1")
                vida--;

            if (coll.gameObject.tag == "Tiro2")
                vida--;

            // Silencing also needs impedidoObj to be inactive. This class only ever activates it,
            // so a later Tiro3 silences again only once something else hides impedidoObj.
            if (coll.gameObject.tag == "Tiro3" && !impedidoObj.activeSelf && !silenciado)
            {
                silenciado = true;
                impedidoObj.transform.position = transform.position;
                impedidoObj.transform.rotation = Quaternion.identity;
                impedidoObj.SetActive(true);
            }

            if (coll.gameObject.tag == "Tiro4")
                vida -= 2;

            if (coll.gameObject.tag == "Tiro7")
                vida -= 3;

            if (coll.gameObject.tag == "Tiro8")
                vida -= 5;

            if (coll.gameObject.tag == "Tiro10")
                vida -= 3;
        }
        // Clone names and the tags below apply whether or not the barrier is up.
        if (coll.gameObject.name == "Tiro12(Clone)" || coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)")
            vida -= 3;

        if (coll.gameObject.tag == "TiroEmArea")
            vida -= 3;

        if (coll.gameObject.tag == "TiroEmArea2")
            vida -= 5;

        if (coll.gameObject.tag == "DanoExplosaoInimigo")
            vida -= 20;

        if (coll.gameObject.tag == "DanoExplosaoNave10")
            vida -= 50;

        // This class only ever raises the barrier, so after a TiroElite2 hit the Tiro1 to Tiro10
        // block stays off.
        if (coll.gameObject.tag == "TiroElite2")
            barreira.SetActive(true);

        if (coll.gameObject.tag == "BuracoNegro")
            sendoSugado = true;
    }

    public void RaioVisao()
    {
        hit = Physics2D.Raycast(cano.position, cano.right, 100); //[Comprimento]
        if (hit.collider != null)
        {
            if (hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss")
            {
                alvo = hit.collider.gameObject;
                // Firing is attempted only on ticks where the ray lands on an Inimigo or Boss.
                Atirar();
            }
            else
                Desviar();
        }
        else
            Desviar();
    }
    public void Desviar()
    {
        // The ship turns at 200 degrees per second on every tick with no target in line. The aim
        // itself comes only from the ray.
        transform.Rotate(0, 0, veloRot * delayExec);
        if(!alvo)
            alvo = GameObject.FindWithTag("Inimigo");
    }

    void BarraDeVida() // Gerencia o tamanho da barra da vida
    {
        // The first tick captures vidaMax as 50; later ticks set the fill to vida over 50, for
        // example 25 gives 0.5.
        if (vidaMax == 0)
            vidaMax = vida;
        else
        {
            vidaAtu = vida;
            barra.transform.localScale = new Vector3((vidaAtu / vidaMax), 1, 1);
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
        }
    }
}
