/*
 * Drives a ship that spins in place until the ray from its barrel meets an Inimigo or Boss, or
 * until two seconds pass with the ray hitting nothing. After that it keeps watching along the
 * barrel and raises its barrier while a target stays in line. Update runs Tempo and BarraDeVida
 * once per 0.01 s tick. Only after activation does it run RaioVisao, which either refreshes the
 * barrier or passes control to Desviar to turn and search. OnTriggerEnter2D lowers vida by
 * collision tag, and the death check in Update reads that value.
 */
using UnityEngine;

[System.Serializable]
public class Nave08IA : MonoBehaviour
{
    public GameObject barraVidaObj, barraObj, barraVida;
    public float vidaMax, vidaAtu;
    public GameObject barra;
    public HP vidaScript;
    public GameObject barreira;
    public Barreira2 barreiraScript;
    /// <summary>
    /// Seconds since a target was last seen along the barrel. RaioVisao sets it back to 0, and
    /// Desviar waits until it reaches 1.
    /// </summary>
    public float tempoBarr;

    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    public RaycastHit2D hit;
    public GameObject alvo;
    public float veloRot;
    public int vida;
    public GameObject part;
    public bool ativo;
    /// <summary>
    /// Seconds since spawn, counted on every tick. It matters only while inactive, as the
    /// two-second fallback.
    /// </summary>
    public float tempoAtivar;
    public bool sendoSugado;
    public float delayExec;

    void Start()
    {
        if (!PlayerPrefs.HasKey("ContagemNave08"))
            PlayerPrefs.SetInt("ContagemNave08", 1);

        // vida is forced to 50 here, overriding any inspector value. vidaMax stays 0 until the
        // first BarraDeVida tick copies this 50 as the full-bar reference.
        veloRot = 200;
        vida = 50;
        // The bar root and its fill are separate scene objects, not children of the ship. That is
        // why each path that destroys the ship also destroys barraVida.
        barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity) as GameObject;
        barra = Instantiate(barraObj, transform.position, Quaternion.identity) as GameObject;
        barra.transform.SetParent(barraVida.transform);
        vidaScript.barra = barraVida;
    }

    void Update()
    {
        // Logic runs at most once per 0.01 s of accumulated time. Inside a tick, timers and turns
        // advance by delayExec, the time elapsed since the previous tick.
        delayExec += 1 * Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            Tempo();
            BarraDeVida();

            if (ativo)
            {
                // Tempo reads cano during the inactive phase, before this line ever runs, so cano
                // must already be assigned for the first ticks.
                cano = canoObj.transform;
                RaioVisao();
                // Death is checked only after activation, so a ship whose vida reaches 0 while
                // still spinning lives until it activates.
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

    public void Tempo()
    {
        tempoBarr += 1 * delayExec;
        tempoAtivar += 1 * delayExec;
        if (!barreira)
            barreira = null;

        // At scale 1 and a shrink of 1 per second, the ship disappears after about one second, and
        // no part effect is spawned.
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
            // At 500 degrees per second, one full spin takes 0.72 s.
            transform.Rotate(0, 0, 500 * delayExec);

            hit = Physics2D.Raycast(cano.position, cano.right, 100); //[Comprimento]
            // If the ray hits some other collider, the ship stays inactive even past 2 s; the
            // timer fallback applies only when the ray hits nothing.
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
        // The tags in this block are ignored while a barrier exists and is active; a missing
        // barrier object counts as down.
        if (!barreira || !barreira.activeSelf)
        {
            if (coll.gameObject.tag == "Tiro1")
                vida--;

            if (coll.gameObject.tag == "Tiro2")
                vida--;

            if (coll.gameObject.tag == "Tiro4")
                vida -= 2;

            if (coll.gameObject.tag == "Tiro7")
                vida -= 3;

            if (coll.gameObject.tag == "Tiro8")
                vida -= 5;

            if (coll.gameObject.tag == "Tiro10")
                vida -= 3;
        }
        // These clone names and the tags below bypass the barrier. For example, one
        // DanoExplosaoNave10 hit removes 50, the whole starting vida.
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
                // The barrier is raised only while barreiraScript is not marked destroyed. Zeroing
                // tempoBarr makes Desviar hold off for a full second after the target leaves the
                // ray.
                if (!barreiraScript.destruida)
                    barreira.SetActive(true);
                tempoBarr = 0;
            }
            else
                Desviar();
        }
        else
            Desviar();
    }
    public void Desviar()
    {
        // Example: the target leaves the ray, so tempoBarr climbs from 0 to 1 over one second
        // while the heading holds, and then the ship turns at 200 degrees per second.
        if (tempoBarr >= 1)
        {
            transform.Rotate(0, 0, veloRot * delayExec);
            // The barrier is lowered only when alvo is gone. A living alvo outside the ray keeps
            // the barrier up while the ship turns.
            if (!alvo)
            {
                if (barreira != null)
                    barreira.SetActive(false);
                alvo = GameObject.FindWithTag("Inimigo");
            }
        }
    }

    void BarraDeVida() // Gerencia o tamanho da barra da vida
    {
        // The first tick after Start captures vidaMax as 50 and skips the resize. Later ticks
        // scale the fill; for example, vida 30 gives x 0.6.
        if (vidaMax == 0)
            vidaMax = vida;
        else
        {
            vidaAtu = vida;
            barra.transform.localScale = new Vector3((vidaAtu / vidaMax), 1, 1);
            // Because barraVida is not parented to the ship, it is moved each tick to 0.25 left of
            // and 0.5 above the ship.
            barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
        }
    }
}
