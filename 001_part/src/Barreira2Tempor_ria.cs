/*
 * Barrier with 100 health that turns most shot tags around by 180 degrees, loses health on
 * damaging hits and hides itself at zero. OnEnable refills it, so each reactivation starts at full
 * strength.
 */
using UnityEngine;

using System;
[Serializable]
public class Barreira2Temporária : MonoBehaviour
{
    public float vida;
    public SpriteRenderer render;
	public float vidaMax;
	
    void Start()
    {
		vida = 100;
		vidaMax = vida;
	}
    void Update()
    {
        if (vida <= 0){
            gameObject.SetActive(false);
        }

    }
    public void OnTriggerEnter2D(Collider2D coll)
    {
		if (coll.gameObject.tag == "Tiro2"){
			vida = vida - 1;
			// Blue stays 0. At 50 of 100 the color is (1, 1, 0, 1).
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
			coll.gameObject.transform.Rotate(0, 0, 180); 
		}
		// Tiro3 is turned back without costing health.
		if (coll.gameObject.tag == "Tiro3"){
			coll.gameObject.transform.Rotate(0, 0, 180);
		}
		if (coll.gameObject.tag == "Tiro4"){
			vida = vida - 2;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
			coll.gameObject.transform.Rotate(0, 0, 180); 
		}
		if (coll.gameObject.tag == "Tiro8"){
			vida = vida - 5;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
			coll.gameObject.transform.Rotate(0, 0, 180); 
		}
		if (coll.gameObject.tag == "Tiro10"){
			// A Tiro10-tagged shot named Tiro12(Clone) costs 3 but is not turned.
			if(coll.gameObject.name == "Tiro12(Clone)"){
				vida -= 3;
				render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
			} else {
				vida -= 3;
				render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
				coll.gameObject.transform.Rotate(0, 0, 180);
			}
		}
		if(coll.gameObject.tag == "DanoExplosaoInimigo"){
			vida -= 20;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
		}
    }
	
	/// <summary>
	/// Runs on every activation. With vidaMax at 100, a refill resets the color to the full-health
	/// value (0, 1, 0, 2).
	/// </summary>
	public void OnEnable()
	{
		if(vida < 100){
			vida = 100;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, 0, (vida * 2)/vidaMax);
		}
	}
}
