/*
 * Planet with 100 health that takes fixed damage per shot tag. At zero it spawns its particle
 * effect and deactivates, which stops Update, so the effect spawns only once.
 */
using UnityEngine;

using System;
[Serializable]
public class Planeta1 : MonoBehaviour
{
	public int vida;
	public GameObject part;

    // Use this for initialization
    void Start()
    {
		vida = 100;
	} 
	
	// Update is called once per frame
	void Update()
	{
		if(vida <= 0){
			Instantiate(part, transform.position, Quaternion.identity);
            gameObject.SetActive(false);
		}
	}
	
	public void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Tiro1"){
			vida -= 1;
		}
		if(coll.gameObject.tag == "Tiro2"){
			vida -= 1;
		}
		if(coll.gameObject.tag == "Tiro4"){
			vida -= 2;
		}
		if(coll.gameObject.tag == "Tiro7"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "Tiro8"){
			vida -= 5;
		}
		if(coll.gameObject.tag == "Tiro10"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "TiroEmArea"){
			vida -= 3;
		}
		// Explosion damage is skipped only for an object named exactly Tiro11.
		if(coll.gameObject.tag == "DanoExplosaoInimigo" && coll.gameObject.name != "Tiro11"){
			vida -= 20;
		}
	}
}
