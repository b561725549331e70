/*
 * Moves a projectile along its local x axis at 2 units per second and destroys it after 1 second
 * or on touching a target tag, spawning the part and dano prefabs only on a hit. Because it calls
 * Destroy instead of SetActive(false), each object is used once and its counters are never reset.
 */
using UnityEngine;
public class TiroEmArea1Nave10 : MonoBehaviour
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
        if (delayExec >= 0.01f)
        {
            // Moves only on frames where at least 0.01 s has built up, using all the time built
            // up.
            transform.Translate(2 * delayExec, 0, 0);
            delayExec = 0;
        }
    }
    public void Tempo()
    {
        vida += 1 * Time.deltaTime;
        delay += 1 * Time.deltaTime;
        // Destroy takes effect at the end of the frame, so the movement in Update still runs once
        // more after this.
        if (vida >= 1f)
            Destroy(this.gameObject);
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        // Contacts that begin within 0.02 s of spawning are skipped; since OnTriggerEnter2D fires
        // only on entry, that overlap is never counted later.
        if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
        // Inimigo-tagged objects named Inimigo7Mini(Clone) do not stop this shot.
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f && coll.gameObject.name != "Inimigo7Mini(Clone)")
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
        if (coll.gameObject.tag == "Boss" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
        if (coll.gameObject.tag == "BarreiraInimiga" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
