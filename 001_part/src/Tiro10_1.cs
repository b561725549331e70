/// <summary>
/// A shot that moves 7 units per second along its own x axis and expires after 2.5 s of frame time.
/// Aeronave, Inimigo, Barreira, Planeta and Boss contacts spawn part at the shot's position and end
/// the flight. Barreira2 and BarreiraInimiga2 contacts only spawn the effect and let the shot
/// continue. OnEnable clears delay, and no contact counts until delay reaches 0.02 s.
/// </summary>
[System.Serializable]
public class Tiro10_1 : UnityEngine.MonoBehaviour
{
    public float vida;
    public float delay;

    public UnityEngine.Transform direc1;
    public UnityEngine.Transform direc2;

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

        // Example: at a steady 1/60 s per frame, vida crosses 2.5 around the 150th Update, after
        // the shot has moved about 17.5 units.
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
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f)
        {
            // Objects named Inimigo7Mini(Clone) fall through this branch untouched, so the shot
            // neither spawns part nor stops on them.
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
        // There is no vida reset or deactivation here: the shot keeps flying and can spawn part
        // again on later contacts.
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
