/// <summary>
/// Moves a shot along its own x axis at 10 units per second and deactivates it after 1.5 s of frame
/// time, so that a pooled object can be enabled again. Update first advances the timers in Tempo
/// and then moves the shot. OnEnable resets delay, and every trigger branch checks delay. On hits
/// with the listed tags the shot spawns part at its own position, and only a Barreira hit also ends
/// the flight early.
/// </summary>
[System.Serializable]
public class Tiro03 : UnityEngine.MonoBehaviour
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

        // The move runs only once delayExec reaches 0.01 s, and covers all the time accumulated
        // since the last move.
        delayExec += 1 * UnityEngine.Time.deltaTime;
        if (delayExec >= 0.01f)
        {
            transform.Translate(10 * delayExec, 0, 0);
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
           // Each contact has only one tag, so at most one of these separate branches runs per
           // contact. Until delay reaches 0.02 s, every contact is ignored.
           if (coll.gameObject.tag == "Aeronave" && delay >= 0.02f)
            {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Inimigo" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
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
        if (coll.gameObject.tag == "Planeta" && delay >= 0.02f)
        {
            UnityEngine.Object.Instantiate(part, transform.position, transform.rotation);
        }
    }
}
