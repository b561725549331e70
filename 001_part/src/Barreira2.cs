/*
 * Barrier with 100 health that turns most shot tags around by 180 degrees and loses health on
 * damaging hits. Update hides it and raises destruida once health reaches zero.
 */
using UnityEngine;

using System;
[Serializable]
public class Barreira2 : MonoBehaviour
{
    public float vida;
    /// <summary>
    /// Set when health runs out, and never cleared by this class.
    /// </summary>
    public bool destruida;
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
            destruida = true;
            gameObject.SetActive(false);
        }

    }

    public void OnTriggerEnter2D(Collider2D coll)
    {
		if (coll.gameObject.tag == "Tiro2"){
			vida = vida - 1;
			// Blue stays 0. At 50 of 100 the color is (1, 1, 0, 1), and at 25 it is (1.5, 1, 0,
			// 0.5).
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
			// A Tiro10-tagged shot named Tiro12(Clone) still costs 3 but passes on unturned.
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
}
