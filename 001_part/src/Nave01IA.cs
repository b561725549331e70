/*
 * Drives an allied ship that lives at most 5 s. It spins until its forward ray finds an Inimigo or
 * Boss, or until 2 s pass with no hit, and then flies forward, shooting pooled shots every 0.2 s
 * at enemies in the ray and turning faster while none is there. Update runs Tempo, BarraDeVida and
 * RaioVisao in batches of at least 0.01 s. In the scene named Fase 1, each ship adds one to the
 * level's contagemNave1.
 */
using UnityEngine;

public class Nave01IA : MonoBehaviour {
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	public GameObject barra;
	public HP vidaScript;

	public GameObject tiro;

	public float delay;

	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;

	public RaycastHit2D hit;
	public GameObject alvo;

	public float velocidade;
	public float veloRot;

	public int vida;

	public GameObject part;
	public GameObject part2;

	public bool ativo;
	public float tempoAtivar;

	public float morrer;

	public bool silenciado;
	public GameObject impedidoObjBase;
	public GameObject impedidoObj;
	public float tempoSilence;

	public GameObject barreira;

	public bool sendoSugado;

	public float delayExec;

	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;

	public Fase1 fase1Script;


		void Start(){
				if (Application.loadedLevelName == "Fase 1") {
						fase1Script = (Fase1)GameObject.Find ("CameraPrincipal").GetComponent("Fase1");
						fase1Script.contagemNave1 = fase1Script.contagemNave1 + 1;
				}

		velocidade = 1;
		veloRot = 50;
		vida = 5;
		barraVida = (GameObject) Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject) Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
		vidaScript.barra = barraVida;

		// A single silence marker is reused by OnTriggerEnter2D.
		impedidoObj = (GameObject)Instantiate (impedidoObjBase);

		for(int i = 0; i < listaTiros.Length; i++){
			listaTiros[i] = (GameObject)Instantiate(tiro);
		}

	}
	
	void Update () {
		delayExec = delayExec + Time.deltaTime * 1;
		if(delayExec >= 0.01f){
			Tempo ();
			BarraDeVida ();

			if (ativo == true) {
				
				transform.Translate (velocidade * delayExec, 0, 0);
				
				cano = canoObj.transform;
				
				RaioVisao ();
				if (vida <= 0) {
					Destroy(barraVida);
					Instantiate (part, transform.position, Quaternion.identity);
					Destroy (gameObject);
				}
								
			}
			delayExec = 0;
		}
	}
	
	/// <summary>
	/// Fires the shot chosen on the previous call, then picks the highest-index inactive shot for
	/// the next one; silence blocks the launch but still resets the cooldown.
	/// </summary>
	public void Atirar() {
		if (delay >= 0.2f) {
				if(silenciado == false && ultimoInativo != null && ultimoInativo.activeSelf == false){
					ultimoInativo.transform.position = cano.transform.position;
					ultimoInativo.transform.rotation = cano.transform.rotation;
					ultimoInativo.SetActive(true);
				}
				delay = 0;
		}
		
		for (int i=0;i<listaTiros.Length;i++) {						
			if(listaTiros[i].activeSelf == false){
				ultimoInativo = listaTiros[i];		
				if(i == listaTiros.Length ) i=0;
			}
		}		
		
	}

	public void Tempo()
	{
		delay = delay  + delayExec*1;

		tempoAtivar = tempoAtivar + delayExec * 1;
		// morrer counts from spawn, including time spent inactive, so after 5 s the ship is
		// destroyed with part2 whatever its health.
		morrer = morrer + delayExec * 1;

		if(silenciado == true){
			tempoSilence = tempoSilence + delayExec*1;
			if(tempoSilence >= 3){
				silenciado = false;
				tempoSilence = 0;
			}
		}
		
		// A black hole shrinks the ship by 1 per second on each axis, so a ship of scale 1 is gone
		// in about 1 s, with no particle effect.
		if (sendoSugado == true) {
			if(transform.localScale.x > 0){
				transform.localScale = transform.localScale - new Vector3(1 * delayExec, 1 * delayExec, 1 * delayExec);
			} else {
				Destroy (barraVida);
				Destroy(gameObject);
			}
		}
		if (morrer >= 5) {
			Destroy (barraVida);
			Instantiate (part2, transform.position, Quaternion.identity);
			Destroy (gameObject);
		}


		if(ativo == false){
			transform.Rotate (0, 0, 500 * delayExec);
			hit = Physics2D.Raycast(cano.position, cano.right , 100);
			if (hit.collider != null) {
				if(hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss") ativo = true;
			}
		else{
			if(tempoAtivar >= 2f) ativo = true;
		}
	}
	}
		
	public void OnTriggerEnter2D(Collider2D coll){
		// The active barrier blocks only these tags; the clone names, area, explosion, TiroElite2
		// and BuracoNegro hits below always apply.
		if (barreira.activeSelf == false) {
									
						if (coll.gameObject.tag == "Tiro1")	vida = vida - 1;
		
						if (coll.gameObject.tag == "Tiro2")	vida = vida - 1;

						if (coll.gameObject.tag == "Tiro3") {
								// Silence starts only if the ship is not already silenced and the
								// marker is free; Tempo ends it after 3 s.
								if (impedidoObj.activeSelf == false && silenciado == false) {
										silenciado = true;
										impedidoObj.transform.position = transform.position;
										impedidoObj.transform.rotation = Quaternion.identity;
										impedidoObj.SetActive (true);
								}
						}

						if (coll.gameObject.tag == "Tiro4")	vida = vida - 2;
		
						if (coll.gameObject.tag == "Tiro7")	vida = vida - 3;

						if(coll.gameObject.tag == "Tiro8") vida -= 5;
						if(coll.gameObject.tag == "Tiro10") vida -= 3;
			    
			
		}

		if (coll.gameObject.name == "Tiro12(Clone)" || coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)")
						vida -= 3;

		if(coll.gameObject.tag == "TiroEmArea")	vida = vida - 3;
			
		if(coll.gameObject.tag == "TiroEmArea2") vida -= 5;

		if(coll.gameObject.tag == "DanoExplosaoInimigo") vida -= 20;

		if(coll.gameObject.tag == "DanoExplosaoNave10") vida -= 50;

		if (coll.gameObject.tag == "TiroElite2") barreira.SetActive (true);

		if(coll.gameObject.tag == "BuracoNegro") sendoSugado = true;
	}
	
	public void RaioVisao()
	{
		hit = Physics2D.Raycast(cano.position, cano.right , 100);

		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss"){
				alvo = hit.collider.gameObject;
				veloRot = 50; 
				Atirar();
				if(velocidade > 1){
					velocidade = velocidade - 0.1f*delayExec;
				}
			}
			else Desviar();

		}
		else Desviar();
		
		
	}
	
	/// <summary>
	/// Turns one way; speed rises 0.2 per second up to 1.5, and once a target exists veloRot rises
	/// 250 per second up to 500, until RaioVisao resets it to 50.
	/// </summary>
	public void Desviar()
	{	
		transform.Rotate (0,0, veloRot*delayExec);
		
		if(velocidade < 1.5f){
			velocidade = velocidade + 0.2f*delayExec;
		}
		if(alvo != null && veloRot < 500){
			veloRot = veloRot + 250f * delayExec;
		}
		if(alvo == null){
			alvo = GameObject.FindWithTag("Inimigo");
		}
		
	}
	
	/// <summary>
	/// The first call records vida (5) as the maximum; later calls scale the fill, e.g. 0.6 at 3
	/// health.
	/// </summary>
	public void BarraDeVida(){
		if (vidaMax == 0) vidaMax = vida;
		else {
			vidaAtu = vida;
			barra.transform.localScale = new Vector3 (vidaAtu / vidaMax, 1, 1);
			barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
		}
	}
}
