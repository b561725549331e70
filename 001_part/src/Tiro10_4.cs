/// <summary>
/// A hit area that does not move itself; it stays active for 1 s of frame time, then clears its
/// counters and deactivates. It has no grace delay and is never ended early by a contact. Each
/// trigger with Aeronave, Inimigo, Barreira, Barreira2, BarreiraInimiga2 or Boss spawns part at the
/// touched object's position, using the area's own rotation. quantidade counts Aeronave and Inimigo
/// contacts, skipping objects named Inimigo12(Clone).
/// </summary>
[System.Serializable]
public class Tiro10_4 : UnityEngine.MonoBehaviour
{
    public float vida;

    public UnityEngine.GameObject part;

    /// <summary>
    /// quantidade is zeroed when the field expires, so each activation counts afresh.
    /// </summary>
    public int quantidade;

    public float delayExec;

	// Use this for initialization
	public virtual void Start () {
	
	}
	public virtual void Update () {
  Tempo();
    }
    public virtual void Tempo()
    {
        vida += 1 * UnityEngine.Time.deltaTime;

        if (vida >= 1) //tempou vida
        {
            vida = 0;
            quantidade = 0;
            gameObject.SetActive(false);
        }
    }
    public virtual void OnTriggerEnter2D(UnityEngine.Collider2D coll)
    {
        // Example: touching two Aeronave objects and one Inimigo12(Clone) leaves quantidade at 2.
        // The counter is written only here and in Tempo.
        if (coll.gameObject.tag == "Aeronave" || coll.gameObject.tag == "Inimigo")
        {
            if (coll.gameObject.name != "Inimigo12(Clone)")
            {
                quantidade++;
            }
        }

        if (coll.gameObject.tag == "Aeronave")
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, transform.rotation);
        }
           
        if (coll.gameObject.tag == "Inimigo")
        {
            // The same name exclusion as the counter, so the skipped object gets neither a count
            // nor an effect.
            if (coll.gameObject.name != "Inimigo12(Clone)")
            {
                UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, transform.rotation);
            }
        }
        if (coll.gameObject.tag == "Barreira")
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Barreira2")
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "BarreiraInimiga2")
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, transform.rotation);
        }
        if (coll.gameObject.tag == "Boss")
        {
            UnityEngine.Object.Instantiate(part, coll.gameObject.transform.position, transform.rotation);
        }
    }
}
