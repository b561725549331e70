/*
 * Drives a tentacle that spawns filho at cano once per second and loses health to tagged hits; at
 * zero it spawns the particle prefab and deactivates itself.
 */
using UnityEngine;

public class TentaculosBoss3IA : MonoBehaviour {

	public GameObject filho;
	public GameObject part;
	public GameObject cano;
	public int vida;

	public float cooldown;
	public float delayExec;

	void Start () {
		// The tentacle starts with 100 health, the full life Boss03IA revives it with, and is
		// deactivated instead of destroyed when health runs out.
		vida = 100;
	}
	
	void Update () {
		delayExec = delayExec + Time.deltaTime * 1;
		if(delayExec >= 0.01f){
			// Deactivation stops Update, so the death effect spawns only once.
			if (vida <= 0) {
					Instantiate (part, transform.position, transform.rotation);
					gameObject.SetActive(false);
			}
			
			cooldown += 1*delayExec;
			if(cooldown >= 1f){
					Instantiate(filho, cano.transform.position, cano.transform.rotation);
					cooldown = 0;
			}	
			delayExec = 0;
		}
	}

	public void OnTriggerEnter2D(Collider2D coll){
		// Each tag is checked on its own; TiroElite1 takes away 100, the whole starting health.
		if (coll.gameObject.tag == "Tiro1")	vida = vida - 1;
		if (coll.gameObject.tag == "Tiro2")	vida = vida - 1;
		if (coll.gameObject.tag == "Tiro4")	vida = vida - 2;
		if (coll.gameObject.tag == "Tiro7")	vida = vida - 3;
		if (coll.gameObject.tag == "Tiro9") vida -= 5;
		if (coll.gameObject.tag == "TiroEmArea")	vida = vida - 3;
		if (coll.gameObject.tag == "DanoExplosaoNave10")	vida = vida - 50;

		if(coll.gameObject.tag == "TiroElite1") vida = vida - 100;
	}
}
