/*
 * Wall with 50 health that loses fixed amounts per shot tag and explodes into its particle effect
 * at zero. Once a black hole touches it, it shrinks away and is destroyed without exploding.
 */
using UnityEngine;
using System;

[Serializable]
public class ParedeInimigo9 : MonoBehaviour
{
	public int vida;
	
	//EXPLOSÃO
    public GameObject part;
	
	//BURACO NEGRO
	public bool sendoSugado;

    // Use this for initialization
    void Start()
	{
		vida = 50;
	} 
	
	// Update is called once per frame
	void Update()
	{
		if(vida <= 0){
			Instantiate(part, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		
		if(sendoSugado){
			if(transform.localScale.x > 0){
				// Scale drops by 1 per second on each axis, so from scale 1 it is gone after about
				// a second.
				transform.localScale = transform.localScale - new Vector3(1 * Time.deltaTime,1 * Time.deltaTime,1 * Time.deltaTime);
			} else {
				Destroy(gameObject);
			}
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
			// 100 exceeds the starting 50, so one such hit destroys it.
			vida -= 100;
		}
		if(coll.gameObject.tag == "BuracoNegro"){
			sendoSugado = true;
		}
	}
}
