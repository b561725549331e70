/*
 * Ship that spins until a 100-unit ray from its middle barrel meets an Inimigo or Boss, or until
 * two seconds pass with the ray hitting nothing. After that it fires at what the ray sees and
 * turns while it sees nothing. Update runs the logic only once 0.01 s has built up in delayExec,
 * which Tempo, Desviar and BarraDeVida use as their time step. Shots are reused from a pool in
 * listaTiros by toggling them active.
 */
using UnityEngine;
using System;

[Serializable]
public class Nave14IA : MonoBehaviour
{
	//BARRA DE VIDA
	public GameObject barraVidaObj, barraObj;
	public GameObject barraVida;
	public float vidaMax, vidaAtu;
	public GameObject barra;
	
	//VIDA
	public HP vidaScript;
	
	//TIRO INIMIGO
	public GameObject tiro;
	/// <summary>
	/// delay spaces out the shots. delayEspecial drives a 16 s firing cycle and is reset only
	/// inside Atirar.
	/// </summary>
	public float delay, delayEspecial;
	public GameObject cano1Obj, cano2Obj, cano3Obj;
	public Transform cano1, cano2, cano3;
	
	//BUSCAR
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	public float veloRot;
	
	public int vida;
	
    //EXPLOSÃO
    public GameObject part;

    //MOVIMENTAÇÃO
    public bool ativo;
	public float tempoAtivar;
	
	//SILÊNCIO
	public bool silenciado;
	public GameObject impedidoObjBase, impedidoObj;
	public float tempoSilence;

	//BARREIRA
	public GameObject barreira;

	//BURACO NEGRO
	public bool sendoSugado;
	
	//OTIMIZAÇÃO
	public float delayExec;
	/// <summary>
	/// The pool size is the array length set on the object, and Start fills every slot.
	/// </summary>
	public GameObject[] listaTiros;
	public int qntidTiros;
	/// <summary>
	/// This is the slot the next shot uses, found by the previous scan.
	/// </summary>
	public GameObject ultimoInativo;
    // Use this for initialization
    void Start()
    {
		veloRot = 200;
		vida = 100;
		barraVida = (GameObject)Instantiate(barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)Instantiate(barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
		vidaScript.barra = barraVida;
		impedidoObj = Instantiate(impedidoObjBase);
		for(int x = 0; x < listaTiros.Length; x++){
			listaTiros[x] = Instantiate(tiro);
		}
    }

	// Update is called once per frame
	void Update()
	{
		delayExec += 1 * Time.deltaTime;
		if(delayExec >= 0.01f){
			Tempo();
			BarraDeVida();
			if(ativo){
				cano1 = cano1Obj.transform;
				cano2 = cano2Obj.transform;
				cano3 = cano3Obj.transform;
				RaioVisao();
				if(vida <= 0){
					Destroy(barraVida);
					Instantiate(part, transform.position, Quaternion.identity);
					Destroy(gameObject);
				}
			} //ATIVO
			// The reset comes after Tempo has used the built-up time; resetting earlier would make
			// every timer add zero.
			delayExec = 0;
		} //EXEC
	} //FIM

	//TIRO
	public void Atirar(){
		// Normal fire sends one shot from cano2 every 0.5 s during the first 9 s of the cycle.
		// delay resets even while silenced.
		if(delay >= 0.5f){
			if(delayEspecial < 9){
				if(!silenciado){
					// On the very first call nothing fires, because ultimoInativo is still null
					// until the scan below.
					if(ultimoInativo != null && ultimoInativo.activeSelf == false){
						ultimoInativo.transform.position = cano2.transform.position;
						ultimoInativo.transform.rotation = cano2.transform.rotation;
						ultimoInativo.SetActive(true);
					}
				}
				delay = 0;
			}
		} //DELAY TIRO NORMAL
		// After the loop, ultimoInativo holds the highest-index inactive shot, or keeps its old
		// value if every shot is active.
		for(int x = 0; x < listaTiros.Length; x++){
			if(listaTiros[x].activeSelf == false){
				ultimoInativo = listaTiros[x];
				if(x == listaTiros.Length){
					x = 0;
				}
			}
		}
		// Burst fire runs from 10 s to 15 s of the cycle. Every 0.2 s it sends up to three shots
		// from cano1, cano2 and cano3, rescanning between them so each uses a different slot.
		if(delay >= 0.2f && delayEspecial >= 10){
			if(!silenciado){
				if(delayEspecial < 15){
					if(ultimoInativo != null && ultimoInativo.activeSelf == false){
						ultimoInativo.transform.position = cano1.transform.position;
						ultimoInativo.transform.rotation = cano1.transform.rotation;
						ultimoInativo.SetActive(true);
					}
					for(int x = 0; x < listaTiros.Length; x++){
						if(listaTiros[x].activeSelf == false){
							ultimoInativo = listaTiros[x];
							if(x == listaTiros.Length){
								x = 0;
							}
						}
					}
					if(ultimoInativo != null && ultimoInativo.activeSelf == false){
						ultimoInativo.transform.position = cano2.transform.position;
						ultimoInativo.transform.rotation = cano2.transform.rotation;
						ultimoInativo.SetActive(true);
					}
					for(int y = 0; y < listaTiros.Length; y++){
						if(listaTiros[y].activeSelf == false){
							ultimoInativo = listaTiros[y];
							if(y == listaTiros.Length){
								y = 0;
							}
						}
					}
					if(ultimoInativo != null && ultimoInativo.activeSelf == false){
						ultimoInativo.transform.position = cano3.transform.position;
						ultimoInativo.transform.rotation = cano3.transform.rotation;
						ultimoInativo.SetActive(true);
					}
				}
			}
		    delay = 0;
		}
		// The cycle runs single shots from 0 to 9 s, bursts from 10 to 15 s, and is quiet in
		// between; at 16 s it starts over.
		if(delayEspecial >= 16){
			delayEspecial = 0;
		}
	}

	//TEMPORIZADOR
	public void Tempo()
	{
		delay += 1 * delayExec;
		delayEspecial += 1 * delayExec;
		tempoAtivar += 1 * delayExec;
		if(silenciado){
			tempoSilence += 1 * delayExec;
			if(tempoSilence >= 3){
				silenciado = false;
				tempoSilence = 0;
			}
		}
		if(sendoSugado){
			if(transform.localScale.x > 0){
				// Scale drops by 1 per second, so a ship at scale 1 is gone in about a second.
				transform.localScale = transform.localScale - new Vector3(1 * delayExec,1 * delayExec,1 * delayExec);
			} else {
				Destroy(barraVida);
				Destroy(gameObject);
			}
		}
		if(ativo == false){
			transform.Rotate(0, 0, 500 * delayExec);
			hit = Physics2D.Raycast(cano2.position, cano2.right, 100);
			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss"){
					ativo = true;
				}
			} else {
				// The 2 s fallback applies only when the ray hits nothing; a ray blocked by
				// another collider keeps the ship spinning.
				if(tempoAtivar >= 2){
					ativo = true;
				}
			}
		}
	} //TEMPO

	public void OnTriggerEnter2D(Collider2D coll)
	{
		// While the barrier is active, these tags and the Tiro3 silence are ignored. The checks
		// after this block apply either way.
		if(barreira.activeSelf == false){
			if(coll.gameObject.tag == "Tiro1"){
				vida -= 1;
			}
			if(coll.gameObject.tag == "Tiro2"){
				vida -= 1;
			}
			if(coll.gameObject.tag == "Tiro3" && impedidoObj.activeSelf == false && silenciado == false){
				silenciado = true;
				impedidoObj.transform.position = transform.position;
				impedidoObj.transform.rotation = Quaternion.identity;
				impedidoObj.SetActive(true);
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
		}
		// This name check is separate from the tags above. A Tiro10-tagged shot named
		// Tiro12(Clone) therefore costs 6 with the barrier off and 3 with it on.
		if(coll.gameObject.name == "Tiro12(Clone)" || coll.gameObject.name == "Tiro14(Clone)"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "TiroEmArea"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "TiroEmArea2"){
			vida -= 5;
		}
		if(coll.gameObject.tag == "DanoExplosaoInimigo"){
			vida -= 20;
		}
		if(coll.gameObject.tag == "DanoExplosaoNave10"){
			vida -= 50;
		}
		if(coll.gameObject.tag == "TiroElite2"){
			// Nothing in this class hides the barrier again.
			barreira.SetActive(true);
		}
		if(coll.gameObject.tag == "BuracoNegro"){
			sendoSugado = true;
		}
	} //COLISÃO
	
	//VISÃO
	public void RaioVisao(){
		hit = Physics2D.Raycast(cano2.position, cano2.right, 100);
		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss"){
				alvo = hit.collider.gameObject;
				Atirar();
			} else {
				Desviar();
			}
		} else {
			Desviar();
		}
	} //RAIO VISÃO
	
	//DESVIAR
	public void Desviar(){
		transform.Rotate(0, 0, veloRot * delayExec);
		// A destroyed target also counts as missing, so a new Inimigo-tagged object is looked up.
		if(!alvo){
			alvo = GameObject.FindWithTag("Inimigo");
		}
	} //DESVIAR

	//BARRA DE VIDA
	public void BarraDeVida()
	{
		// The first run stores the starting vida as the maximum. After that the fill's x scale is
		// vida/vidaMax, so 40 of 100 gives 0.4.
		if(vidaMax == 0){
			vidaMax = vida;
		} else {
			vidaAtu = vida;
			barra.transform.localScale = new Vector3(vidaAtu/vidaMax, 1, 1);
			barraVida.transform.position = transform.position + new Vector3(-0.25f,0.5f);
		}
	}
	
}
