/*
 * Moves a projectile along its local x axis at 10 units per second and retires it after 1.5
 * seconds or on touching a target tag. Retiring deactivates the object instead of destroying it,
 * and resets vida and delay so a re-enabled object starts fresh. The part and dano prefabs are
 * spawned only on a hit, not on expiry. Update drives Tempo and the movement every frame, and
 * OnTriggerEnter2D handles contacts.
 */
using UnityEngine;
public class TiroEmArea1 : MonoBehaviour
{
    /// <summary>
    /// vida counts seconds toward the 1.5 s lifetime; delay counts seconds since the last reset and
    /// gates every hit branch below.
    /// </summary>
    public float vida, delay;
    public GameObject part, dano;
    public float delayExec;

    void Start()
    {

    }

    void Update()
    {
        Tempo();
        // The move fires only once at least 0.01 s has built up, and the step uses all of the
        // time built up, so time spent below the threshold still adds distance.
        delayExec += 1 * Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            // At 60 fps deltaTime is about 0.0167, so each frame moves about 0.167 units; at 200
            // fps two frames of 0.005 add up to 0.01 and move 0.1.
            transform.Translate(10 * delayExec, 0, 0);
            delayExec = 0;
        }
    }
    public void Tempo()
    {
        vida += 1 * Time.deltaTime;
        delay += 1 * Time.deltaTime;
        if (vida >= 1.5f)
        {
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        // Contacts that begin in the first 0.02 s are ignored, and OnTriggerEnter2D fires only on
        // entry, so such an overlap never counts later.
        if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
        // Objects named Inimigo7Mini(Clone) are passed through even though they are tagged
        // Inimigo.
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f && coll.gameObject.name != "Inimigo7Mini(Clone)")
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Boss" && delay >= 0.02f)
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
        if (coll.gameObject.tag == "BarreiraInimiga" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            this.gameObject.SetActive(false);
        }
        // This tag restarts delay without retiring the shot, so hits on the other tags are ignored
        // for the next 0.02 s.
        if (coll.gameObject.tag == "BarreiraInimiga2")
        {
            delay = 0;
        }
    }
}
