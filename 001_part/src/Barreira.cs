/*
 * Barrier that starts at 150 health and loses a fixed amount for each hit tag in OnTriggerEnter2D,
 * which also recolors its sprite from the remaining health. Update destroys it once health reaches
 * zero or below.
 */
using UnityEngine;
using System;


[Serializable]
public class Barreira : MonoBehaviour
{
	public float vida, vidaMax;
	public SpriteRenderer render;

    void Start()
    {
        vida = 150;
		vidaMax = vida;
    }

	void Update()
    {
        if(vida <= 0){
			Destroy(gameObject);
		}
    }

    public void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.tag == "Tiro2"){
			vida -= 1;
			// The color follows the health ratio. At 75 of 150 it is (1, 1, 0.5, 1), and at 30 it
			// is (1.6, 1, 0.2, 0.4), so the sprite fades as health drops.
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, vida/vidaMax, (vida * 2)/vidaMax);
		}
		if(coll.gameObject.tag == "Tiro4"){
			vida -= 2;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, vida/vidaMax, (vida * 2)/vidaMax);
		}
		if(coll.gameObject.tag == "Tiro8"){
			vida -= 5;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, vida/vidaMax, (vida * 2)/vidaMax);
		}
		if(coll.gameObject.tag == "Tiro10"){
			vida -= 3;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, vida/vidaMax, (vida * 2)/vidaMax);
		}
		if(coll.gameObject.tag == "DanoExplosaoInimigo"){
			vida -= 20;
			render.color = new Color(2 - (vida * 2) / vidaMax, 1, vida/vidaMax, (vida * 2)/vidaMax);
		}
    }
}
