/// <summary>
/// A shot that travels 7 units per second along its local x axis and lives 2.5 s. Contacts with
/// Aeronave, Inimigo (apart from Inimigo7Mini(Clone)), Barreira, Planeta or Boss spawn part at the
/// shot's position and end the flight. Barreira2 and BarreiraInimiga2 contacts spawn part and leave
/// the shot moving. OnEnable clears delay, so each reuse waits 0.02 s before any contact counts.
/// </summary>
[System.Serializable]
public class Tiro10_2 : UnityEngine.MonoBehaviour
{
    public float vida;
    public float delay;

    public UnityEngine.GameObject part;

    public float delayExec;

	// Use this for initialization
	public virtual void Start () {
	
	}
	/// <summary>
	/// Clearing delay on enable restarts the grace window each time the shot is reused. vida, by
	/// contrast, is cleared at the points where the flight ends.
	/// </summary>
	public virtual void OnEnable () {
		delay = 0;
	}
	public virtual void Update () {
    Tempo();

        // Each move covers all the time built up in delayExec, which then resets to zero.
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
           // At most one tag branch matches per contact. Each branch is skipped while delay is
           // below 0.02 s, for example at 0.0167 after one frame at 60 fps.
           if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f)
        {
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
