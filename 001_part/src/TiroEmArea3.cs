/*
 * Moves a projectile at 10 units per second for at most 1.5 seconds and hits Aeronave, Inimigo,
 * Planeta and Barreira tags, spawning part and dano on a hit. Its grace timer delay is reset in
 * OnEnable, while vida is reset when the object deactivates itself.
 */
using UnityEngine;
public class TiroEmArea3 : MonoBehaviour
{
    public float vida, delay;
    public GameObject part, dano;
    public float delayExec;

    void Start()
    {

    }

    /// <summary>
    /// Runs on every activation, including the first, so the 0.02 s grace counts from activation
    /// rather than from the last retirement.
    /// </summary>
    void OnEnable()
    {
        delay = 0;
    }

    void Update()
    {
        Tempo();
        delayExec += 1 * Time.deltaTime;
        // Movement is applied only once 0.01 s has accumulated, using all the accumulated time.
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
        // Only vida is reset here; delay keeps its value until the next OnEnable.
        if (vida >= 1.5f)
        {
            vida = 0;
            this.gameObject.SetActive(false);
        }
    }
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f && coll.gameObject.name != "Inimigo7Mini(Clone)")
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            this.gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Barreira" && delay >= 0.02f)
        {
            Instantiate(part, transform.position, transform.rotation);
            Instantiate(dano, transform.position, transform.rotation);
            vida = 0;
            this.gameObject.SetActive(false);
        }
    }
}
