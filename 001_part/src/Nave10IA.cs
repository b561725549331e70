/*
 * Controls a ship that spins until its barrel ray lines up on an Inimigo or Boss, then flies
 * forward and blows up on reaching its target. Once active, Update moves it along its local x axis
 * by velocidade on each 0.01 s tick, and RaioVisao then runs. Seeing a target slows the ship
 * toward 1 and resets its turn rate, while Desviar speeds up both flight and turning. Explodir
 * destroys the ship within 0.5 units of alvo and scatters effects, and Tempo ends the ship after
 * 10 s alive in any case. OnTriggerEnter2D applies tag-based damage, silencing, barrier raising
 * and the shrink.
 */
using UnityEngine; 

[System.Serializable]
public class Nave10IA : MonoBehaviour
{
    public GameObject barraVidaObj, barraObj, barraVida;
    public float vidaMax, vidaAtu;
    public GameObject barra;
    public HP vidaScript;
    public GameObject explosao, dano, destrocos;
    public float delay;

    public GameObject canoObj;
    public Transform cano;
    public Rigidbody2D rgb;
    public RaycastHit2D hit;
    public GameObject alvo;
    /// <summary>
    /// Speed in units per second along local x. It starts at 1, RaioVisao lowers it only while
    /// above 1, and Desviar raises it only while below 1.5.
    /// </summary>
    public float velocidade;
    public float veloRot;
    public int vida;
    public GameObject part, part2;
    public bool ativo;
    /// <summary>
    /// morrer counts seconds since spawn, including the inactive spin, and reaching 10 ends the
    /// ship.
    /// </summary>
    public float tempoAtivar, morrer;
    public bool silenciado;
    public GameObject impedidoObjBase;
    public GameObject impedidoObj;
    public float tempoSilence;
    /// <summary>
    /// These values are written only by Explodir, for its range check.
    /// </summary>
    public Vector2 posiAtual, posiAlvo;
    public float distAlvo;
    public GameObject barreira;
    public bool sendoSugado;
    public float delayExec;

    void Start()
    {
        if (!PlayerPrefs.HasKey("ContagemNave10"))
            PlayerPrefs.SetInt("ContagemNave10", 1);

        velocidade = 1;
        // The turn rate starts low, at 50 degrees per second; Desviar ramps it up while an alvo is
        // known.
        veloRot = 50;
        vida = 50;
        barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity) as GameObject;
        barra = Instantiate(barraObj, transform.position, Quaternion.identity) as GameObject;
        barra.transform.SetParent(barraVida.transform);
        vidaScript.barra = barraVida;
        impedidoObj = Instantiate(impedidoObjBase);
    }

    void Update()
    {
        // Logic runs once delayExec builds up to 0.01 s. That tick uses the built-up time as its
        // step, and the counter is then cleared.
        delayExec += 1 * Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            Tempo();
            BarraDeVida();

            if (ativo)
            {
                // Translate uses local space. Example: at velocidade 1 a 0.016 s tick moves the
                // ship 0.016 units along its own x axis.
                transform.Translate(velocidade * delayExec, 0, 0);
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

    public void Explodir()
    {
        posiAtual = transform.position;
        // Explodir is called only from the branch where the ray hit an Inimigo or Boss. alvo is
        // therefore always that object, and distance is measured to its position, not to the hit
        // point.
        posiAlvo = alvo.transform.position;
        distAlvo = Vector2.Distance(posiAtual, posiAlvo);
        // Example: at speed 1.5, closing 0.5 units takes about 0.33 s.
        if (distAlvo <= 0.5f)
        {
            Destroy(barraVida);
            Destroy(gameObject); 
            // Unity defers Destroy until the end of the frame, so transform.position is still
            // readable for these spawns.
            Instantiate(explosao, transform.position, Quaternion.identity);
            Instantiate(dano, transform.position, Quaternion.identity);
            // Eight debris copies at 45 degree steps cover the full circle.
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 0));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 45));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 90));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 135));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 180));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 225));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 270));
            Instantiate(destrocos, transform.position, Quaternion.Euler(0, 0, 315));
        }
    }

    public void Tempo()
    {
        delay += 1 * delayExec;
        tempoAtivar += 1 * delayExec;
        morrer += 1 * delayExec;

        if (silenciado)
        {
            tempoSilence += 1 * delayExec;
            if (tempoSilence >= 3)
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
        // Example: the ship spins for 2 s, flies for 8 s with no hit, and at 10 s is removed with
        // part2 rather than part.
        if (morrer >= 10)
        {
            Destroy(barraVida);
            Instantiate(part2, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        if (!ativo)
        {
            transform.Rotate(0, 0, 500 * delayExec);

            // A hit on any other collider keeps the ship spinning past 2 s; only an empty ray lets
            // the timer activate it.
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
        if (!barreira.activeSelf)
        {
            if (coll.gameObject.tag == "Tiro1")
                vida--;

            if (coll.gameObject.tag == "Tiro2")
                vida--;

            // Silencing requires impedidoObj to be inactive and the ship not already silenced.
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

        // This class only raises the barrier, so after TiroElite2 the tag block above stays off.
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
                // veloRot is reset to 50 on every tick a target is seen, so after losing the
                // target the ship begins turning slowly again.
                veloRot = 50;
                Explodir();
                // Example: from 1.5 at 0.1 per second, speed takes 5 s to decay to 1, and it is
                // never pushed below 1 here.
                if (velocidade > 1)
                    velocidade -= 0.1f * delayExec;
            }
            else
                Desviar();
        }
        else
            Desviar();
    }
    public void Desviar()
    {
        transform.Rotate(0, 0, veloRot * delayExec);
        // Example: from 1, speed reaches 1.5 in 2.5 s at 0.2 per second. The last tick can leave
        // it slightly above 1.5.
        if (velocidade < 1.5f)
            velocidade += 0.2f * delayExec;
        // The turn rate ramps at 250 degrees per second per second, and only while alvo is set;
        // for example, 50 to 500 takes 1.8 s.
        if (alvo && veloRot < 500)
            veloRot += 50 * 5 * delayExec;
        // The search uses only the Inimigo tag, though the ray itself also accepts Boss.
        if (!alvo)
            alvo = GameObject.FindWithTag("Inimigo");
    }

    void BarraDeVida() // Gerencia o tamanho da barra da vida
    {
        // The first tick captures vidaMax as 50; later ticks size the fill and move the detached
        // bar to 0.25 left of and 0.5 above the ship.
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
