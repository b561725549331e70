/// <summary>
/// Uses the same timing and 10 units per second motion as the other shot scripts, with a 1.5 s
/// lifetime. Here, though, each effect spawned on a hit takes the struck object's position and
/// rotation rather than the shot's. Only a BarreiraInimiga hit stops the shot early. Aeronave,
/// Inimigo and Planeta hits leave it flying, so it can spawn part again on each later contact.
/// </summary>
[System.Serializable]
public class Tiro06 : UnityEngine.MonoBehaviour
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
            // Example: at 200 frames per second deltaTime is 0.005, so the shot moves every second
            // frame, by 10 × 0.01 = 0.1 units each time.
            transform.Translate(10 * delayExec, 0, 0);
            delayExec = 0;
        }
    }
    public virtual void Tempo()
    {
        vida += 1 * UnityEngine.Time.deltaTime;
        delay += 1 * UnityEngine.Time.deltaTime;

        // delay is reset in OnEnable, so a reused shot gets its grace period again.
        if (vida >= 1.5f) //tempou vida
        {
            vida = 0;
            gameObject.SetActive(false);
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
           if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
            {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, coll.gameObject.transform.rotation);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, coll.gameObject.transform.rotation);
        }
        if (coll.gameObject.tag == "BarreiraInimiga" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, coll.gameObject.transform.rotation);
            vida = 0;
            gameObject.SetActive(false);
        }
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, coll.gameObject.transform.rotation);
        }
    }
}
