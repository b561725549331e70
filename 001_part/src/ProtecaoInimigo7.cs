/*
 * Shield with 5 health and its own floating health bar. Some shots are turned back by 180 degrees,
 * and others wear it down. When it is depleted, it destroys its bar and sets the vida of its
 * linked @base to 0.
 */
using UnityEngine;
using System;

[Serializable]
public class ProtecaoInimigo7 : MonoBehaviour
{
	//BARRA DE VIDA
	public GameObject barraVidaObj, barraObj;
	public GameObject barraVida;
	public float vidaMax, vidaAtu;
	public GameObject barra;
	//VIDA
	public int vida;
	
	public Inimigo07IAMini @base;
	
	// Use this for initialization
	void Start()
	{
		vida = 5;
		barraVida = (GameObject)Instantiate(barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)Instantiate(barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
	} 
	
	// Update is called once per frame
	void Update()
	{
		BarraDeVida();
		if(vida <= 0){
			Destroy(barraVida);
			@base.vida = 0;
		}
	}

	public void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Tiro1"){
			// Tiro1, Tiro8 and TiroEspecial are turned back without costing health.
			coll.gameObject.transform.Rotate(0, 0, 180);
		}
		if(coll.gameObject.tag == "Tiro7"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "Tiro8"){
			coll.gameObject.transform.Rotate(0, 0, 180);
		}
		if(coll.gameObject.tag == "Tiro9"){
			vida -= 5;
		}
		// 50 and 100 both far exceed 5, so either hit breaks the shield at once.
		if(coll.gameObject.tag == "DanoExplosaoNave10"){
			vida -= 50;
		}
		if(coll.gameObject.tag == "TiroEspecial"){
			coll.gameObject.transform.Rotate(0, 0, 180);
		}
		if(coll.gameObject.tag == "TiroElite1"){
			vida -= 100;
		}
	}
	
	//BARRA DE VIDA
    public void BarraDeVida()
    {
        // The first run stores the starting 5 as the maximum. After that, 2 health gives a fill
        // scale of 0.4.
        if(vidaMax == 0){
            vidaMax = vida;
		} else {
            vidaAtu = vida;
			barra.transform.localScale = new Vector3(vidaAtu/vidaMax, 1, 1);
			barraVida.transform.position = transform.position + new Vector3(-0.25f,0.5f);
        }
    }
}
