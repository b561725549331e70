/*
 * Moves a projectile at 10 units per second for at most 1.5 seconds, like the other deactivating
 * shots, but it hits only Aeronave, Inimigo, Planeta and Barreira tags. On expiry or a hit it
 * zeroes vida and delay and deactivates itself; part and dano are spawned only on a hit.
 */
using UnityEngine;
public class TiroEmArea2 : MonoBehaviour
{
    public float vida, delay;
    public GameObject part, dano;
    public float delayExec;

    void Start()
    {

    }

    void Update()
    {
        Tempo();
        delayExec += 1 * Time.deltaTime;
        // Movement happens only on frames where 0.01 s has accumulated, using the accumulated
        // time.
        if (delayExec >= 0.01f)
        {
            transform.Translate(10 * delayExec, 0, 0);
            delayExec = 0;
        }
    }
    public void Tempo()
    {
        vida += 1 * Time.deltaTime;
        delay += 1 * Time.deltaTime;
        // vida and delay are zeroed before deactivating so a re-enabled object gets a full
        // lifetime and a new 0.02 s grace; delayExec is left as it is.
        if (vida >= 1.5f)
        {
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        // Every branch has the same body; only the tag differs, plus the name exclusion for
        // Inimigo.
        if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f && coll.gameObject.name != "Inimigo7Mini(Clone)")
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Barreira" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
    }
}
