/// <summary>
/// A shot that moves 7 units per second and lives 2.5 s. Every branch that matches, BarreiraInimiga
/// and BarreiraInimiga2 included, spawns part at the shot's position and then ends the flight by
/// zeroing vida and deactivating. The one exception is an Inimigo whose object name is
/// Inimigo7Mini(Clone), which the shot ignores. delay is cleared in OnEnable and must reach 0.02 s
/// before any contact counts.
/// </summary>
[System.Serializable]
public class Tiro09 : UnityEngine.MonoBehaviour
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

        // All accumulated time is spent in one move, so a 0.05 s frame hitch gives a single 0.35
        // unit jump rather than several small steps.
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

        // Expiry and every hit both zero vida before deactivation, so vida starts below 2.5 on
        // each reuse.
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
            if (coll.gameObject.name != "Inimigo7Mini(Clone)")
            {
                UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
                vida = 0;
                gameObject.SetActive(false);
            }
        }
        if (coll.gameObject.tag == "BarreiraInimiga" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "BarreiraInimiga2" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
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
