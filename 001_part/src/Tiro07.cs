/// <summary>
/// A slower shot that moves 7 units per second along its own x axis, with the same 1.5 s lifetime
/// and 0.02 s hit grace as the faster shots. No trigger branch deactivates it. Every listed tag,
/// Boss and both enemy barrier tags included, only spawns part at the shot's position, so the shot
/// flies through targets until Tempo expires it.
/// </summary>
[System.Serializable]
public class Tiro07 : UnityEngine.MonoBehaviour
{
    public float vida;
    public float delay;

    public UnityEngine.GameObject part;

    public float delayExec;

	// Use this for initialization
	public virtual void Start () {
	
	}
	public virtual void OnEnable () {
		// vida is not touched here; it returns to 0 only in Tempo, just before deactivation.
		delay = 0;
	}
	public virtual void Update () {
    Tempo();

        delayExec += 1 * UnityEngine.Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            // Distance per step is 7 × accumulated time, so over 1.5 s it covers about 10.5 units.
            transform.Translate(7 * delayExec, 0, 0);
            delayExec = 0;
        }
    }
    public virtual void Tempo()
    {
        vida += 1 * UnityEngine.Time.deltaTime;
        delay += 1 * UnityEngine.Time.deltaTime;

        if (vida >= 1.5f) //tempou vida
        {
            vida = 0;
            gameObject.SetActive(false);
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
           // With a delta of 1/60 s, delay is about 0.017 after one Update and about 0.033 after
           // two. A contact therefore counts only after the second tick.
           if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
            {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Boss" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "BarreiraInimiga" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "BarreiraInimiga2" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
    }
}
