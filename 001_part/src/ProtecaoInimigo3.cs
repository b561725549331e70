/*
 * Enemy shield with 100 health that loses fixed amounts per shot tag and deactivates at zero
 * without spawning any effect.
 */
using UnityEngine;
using System;

[Serializable]
public class ProtecaoInimigo3 : MonoBehaviour
{
	public int vida;
	
	// Use this for initialization
	void Start()
	{
		vida = 100;
	} 
	
	// Update is called once per frame
	void Update()
	{
		if(vida <= 0){
			gameObject.SetActive(false);
		}
	}
	
	public void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Tiro1"){
			vida -= 1;
		}
		if(coll.gameObject.tag == "Tiro7"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "Tiro8"){
			vida -= 5;
		}
		if(coll.gameObject.tag == "Tiro9"){
			vida -= 5;
		}
		if(coll.gameObject.tag == "TiroEmArea"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "TiroElite1"){
			// This matches the full 100, so one TiroElite1 hit removes the shield.
			vida -= 100;
		}
	}
}
