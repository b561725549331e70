/// <summary>
/// Beam that sweeps 40 degrees over one second, then fades out and deactivates with its alpha
/// restored for reuse.
/// </summary>
[System.Serializable]
public class Tiro11 : UnityEngine.MonoBehaviour
{
    public float tempo;

    public UnityEngine.SpriteRenderer feixeSprite;
    public UnityEngine.BoxCollider2D colisor;

	// Use this for initialization
	public virtual void OnEnable () {
        // Each activation starts at -20 degrees from the heading it is given, and turning 40 per
        // second for 1 s centers the sweep on it, from -20 to +20.
        transform.Rotate(0, 0, -20);
    }
	public virtual void Update () {
        tempo+= 1 * UnityEngine.Time.deltaTime;

        if(tempo < 1)
        {

            transform.Rotate(0, 0, 40 * UnityEngine.Time.deltaTime);
        }
        else
        {
            if (feixeSprite.color.a > 0)
            {

                // The collider is turned off once the sweep ends so the fading beam no longer
                // hits; the reset below turns it back on.
                if (colisor.enabled == true)
                {
                    colisor.enabled = false;
                }

                var tempColor = feixeSprite.color.a;
                // Alpha falls by 1 per second, so a fully opaque beam fades in about one more
                // second.
                tempColor -= 1 * UnityEngine.Time.deltaTime;

                var tempF = feixeSprite.color;
                tempF.a = tempColor;
                feixeSprite.color = tempF;
            }
            else
            {
                // Alpha is reset to 1 and the collider re-enabled before deactivation so the next
                // activation is visible and hits; OnEnable turns its new heading to the sweep's start.
                tempo = 0;
                colisor.enabled = true;
                var tempColor = 1;

                var tempF = feixeSprite.color;
                tempF.a = tempColor;
                feixeSprite.color = tempF;

                gameObject.SetActive(false);
            }
            
        }
	}
}
