/// <summary>
/// A shot that moves 7 units per second along its own x axis and lives 2.5 s, which is about 17.5
/// units of travel. Most hits end it: Aeronave, Inimigo, Barreira, Planeta and Boss contacts spawn
/// part at the shot's position, zero vida and deactivate it. Barreira2 and BarreiraInimiga2
/// contacts only spawn the effect, and the shot carries on past them. OnEnable clears delay, so
/// each reuse gets a fresh 0.02 s window in which contacts are ignored.
/// </summary>
[System.Serializable]
public class Tiro08 : UnityEngine.MonoBehaviour
{
    public float vida;
    public float delay;

    public UnityEngine.GameObject part;

    public float delayExec;

	// Use this for initialization
	public virtual void Start () {
	
	}
	public virtual void OnEnable () {
		delay = 0;
	}
	public virtual void Update () {
    Tempo();

        delayExec += 1 * UnityEngine.Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            transform.Translate(7 * delayExec, 0, 0);
            delayExec = 0;
        }
    }
    public virtual void Tempo()
    {
        vida += 1 * UnityEngine.Time.deltaTime;
        delay += 1 * UnityEngine.Time.deltaTime;

        if (vida >= 2.5f) //tempou vida
        {
            vida = 0;
            gameObject.SetActive(false);
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
           if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
            {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            // vida is zeroed before deactivation so that the next activation starts with a full
            // 2.5 s lifetime.
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f)
        {
            // Unity gives instantiated copies a (Clone) suffix, so spawned copies with exactly
            // this name are skipped entirely: no effect is spawned and the shot keeps flying.
            if (coll.gameObject.name != "Inimigo7Mini(Clone)")
            {
                UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
                vida = 0;
                gameObject.SetActive(false);
            }
        }
        if (coll.gameObject.tag == "Barreira" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Barreira2" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "BarreiraInimiga2" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Boss" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
        }
    }
}
