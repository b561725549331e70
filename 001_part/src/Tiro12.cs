/// <summary>
/// A shot that moves 7 units per second along its own x axis and lives 2.5 s. It spawns part at the
/// touched collider's position, but with the shot's rotation. It has no OnEnable, so delay is
/// zeroed at each deactivation instead, both on expiry and on a Barreira hit. A Barreira hit is the
/// only contact that ends the flight.
/// </summary>
[System.Serializable]
public class Tiro12 : UnityEngine.MonoBehaviour
{
    public float vida;
    public float delay;

    public UnityEngine.GameObject part;

    public float delayExec;

	// Use this for initialization
	public virtual void Start () {
	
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
            // Without this reset, delay would stay above 0.02 from the last flight, and the next
            // activation would get no grace window.
            delay = 0;
            gameObject.SetActive(false);
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
           if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Barreira" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.transform.position, transform.rotation);
            vida = 0;
            delay = 0;
            gameObject.SetActive(false);
        }
        // Aeronave, Barreira2, Planeta and Boss hits spawn the effect but leave the shot flying.
        if (coll.gameObject.tag == "Barreira2" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Boss" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.transform.position, transform.rotation);
        }
    }
}
