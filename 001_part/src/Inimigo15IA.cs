/*
 * Drives an enemy that spins until its forward ray finds an aircraft or planet, or until 2 s pass
 * with no hit, and then flies along its local x axis. It fires pooled shots at aircraft, and at a
 * planet once within 2 units. When it dies it leaves gold and particles and adds 30 money. Update
 * gathers frame time into delayExec and uses that amount as the time step for every timer and
 * move. Every 9 s it becomes confused for 3 s; while confused, RaioVisao looks for Inimigo objects
 * instead, and Curar sends them the single heal shot.
 */
using UnityEngine;

public class Inimigo15IA : MonoBehaviour {
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	public GameObject barra;

	public GameObject tiro;

	public GameObject ouro;

	public GameObject tiroCuraObj;
	public GameObject tiroCura;

	public float delay;
	public float delayGiro;

	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;

	public RaycastHit2D hit;
	public GameObject alvo;

	public float velocidade;
	public float veloRot;

	public int vida;

	public GameObject part;

	public bool ativo;
	public float tempoAtivar;

	public bool alvoPlaneta;

	public Vector2 posiInim;
	public Vector2 posiPlanet;

	public float distPlaneta;

	public bool haNaves;
	public GameObject naveObj;

	public InterfaceScript interfaceScript;

	public bool silenciado;
	public float tempoSilenciado;

	public bool confuso;
	public float tempoConfuso;

	public float delayExec;

	public GameObject barreira;

	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;

	void Start(){
		velocidade = 0.2f;
		veloRot = 25; 
		vida = 50;
		// The health bar is a separate, unparented frame with a child fill; BarraDeVida moves and
		// rescales it, and death destroys it.
		barraVida = (GameObject) Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject) Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
		interfaceScript = (InterfaceScript)GameObject.Find ("CameraPrincipal").GetComponent (typeof(InterfaceScript));

		tiroCura = (GameObject)Instantiate (tiroCuraObj);


		for(int i = 0; i < listaTiros.Length; i++){
			listaTiros[i] = (GameObject)Instantiate(tiro);
		}
	}
	
	void Update () {
		// Frame times add up until they reach 0.01 s; with 0.004 s frames, the logic runs every
		// third frame with delayExec 0.012.
		delayExec = delayExec + Time.deltaTime * 1;
		if(delayExec >= 0.01f){
			Tempo ();
			BarraDeVida ();

			if (ativo == true) {
				if(alvoPlaneta == false){
					transform.Translate (velocidade * delayExec, 0, 0);
				}
				else{
					// distPlaneta changes only in PlanetaAlvo, so this is the distance from when
					// the ray last saw a planet; within 2 units the enemy stops, and fires only
					// while the ray stays on the planet.
					if(distPlaneta > 2){
						velocidade = 0.2f;
						transform.Translate (velocidade * delayExec, 0, 0);
					}
					else{
						if(hit.collider != null){							
							if(hit.collider.gameObject.tag == "Planeta") Atirar();
						}
					}
				}
				
				cano = canoObj.transform;
				
				RaioVisao ();
				

				// Death is checked only while active and after the sight step.
				if (vida <= 0) {
					Instantiate (ouro, transform.position, Quaternion.identity);
					Destroy (barraVida);
					interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 30;
					Instantiate (part, transform.position, Quaternion.identity);
					Destroy (gameObject);
				}

				// Once an aircraft is known, veloRot jumps to 500 whenever delayGiro is in 0–2,
				// 5–7, 10–12 or 17–19 s, which gives bursts of fast turning.
				if (naveObj == null) {		
					delayGiro = 0;
					naveObj = GameObject.FindWithTag("Aeronave");
				}
				else{
					if(delayGiro < 2 || (delayGiro > 5 && delayGiro < 7)) veloRot = 500;
					if((delayGiro > 10 && delayGiro < 12) || (delayGiro > 17 && delayGiro < 19)) veloRot = 500;
				}
				
			}
			delayExec = 0;
		}
	}
	
	/// <summary>
	/// Fires the shot picked on the previous call, then rescans the pool; the scan keeps
	/// overwriting its pick, so it ends on the highest-index inactive shot. Firing needs 2 s since
	/// the last shot and no silence, and it also restarts the turn-burst clock.
	/// </summary>
	public void Atirar() {
		if (delay >= 2f && !silenciado) {
			if(ultimoInativo != null && ultimoInativo.activeSelf == false){
				ultimoInativo.transform.position = cano.transform.position;
				ultimoInativo.transform.rotation = cano.transform.rotation;
				ultimoInativo.SetActive(true);
			}
			
			delay = 0;
			delayGiro = 0;
		}
		
		for (int i=0;i<listaTiros.Length;i++) {						
			if(listaTiros[i].activeSelf == false){
				ultimoInativo = listaTiros[i];		
				if(i == listaTiros.Length ) i=0;
			}
		}		

	}

	/// <summary>
	/// tempoConfuso turns confusion on and resets each time it reaches 9, and turns it off again at
	/// 3, so the enemy is confused 3 s out of every 9; silence lasts 3 s.
	/// </summary>
	public void Tempo()
	{
		delay = delay  + delayExec*1;
		delayGiro = delayGiro  + delayExec*1;
		tempoAtivar = tempoAtivar + delayExec * 1;
		tempoConfuso = tempoConfuso + delayExec * 1;

		if (confuso == true) {
			if(tempoConfuso >= 3){
				confuso = false;
			}
		}

		if (tempoConfuso >= 9) {
						confuso = true;
						tempoConfuso = 0;
				}

		if(silenciado == true){
			tempoSilenciado = tempoSilenciado + delayExec*1;
			if(tempoSilenciado >= 3){
				silenciado = false;
				tempoSilenciado = 0;
			}
		}

		// While inactive, a ray hit on an aircraft or planet activates the enemy; after 2 s only a
		// frame with no hit does, so a ray resting on another tag keeps it spinning.
		if(ativo == false){
			transform.Rotate (0,0, 500 * delayExec);
			hit = Physics2D.Raycast(cano.position, cano.right , 100);
			if (hit.collider != null) {
				if(hit.collider.gameObject.tag == "Aeronave") ativo = true;
				if(hit.collider.gameObject.tag == "Planeta") ativo = true;
			}
			else{
				if(tempoAtivar >= 2f) ativo = true;
			}
		}
	}
	

	/// <summary>
	/// Each tag is checked on its own; Tiro1 and TiroEmArea also reset delayGiro.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D coll){
			if (coll.gameObject.tag == "Tiro1") {
				vida = vida - 1;
				delayGiro = 0;
			}
			if(coll.gameObject.tag == "Tiro4") vida = vida - 2;
			
			if(coll.gameObject.tag == "Tiro7") vida = vida - 3;

			if (coll.gameObject.tag == "TiroEmArea") {
				vida = vida - 3;
				delayGiro = 0;
			}
		if(coll.gameObject.tag == "TiroEmArea2") vida = vida - 5;
		
					if(coll.gameObject.tag == "DanoExplosaoNave10") vida = vida - 50;

		if(coll.gameObject.tag == "Tiro3") silenciado = true;

		if(coll.gameObject.tag == "Tiro9") vida -= 5;

		if(coll.gameObject.tag == "TiroElite1") vida = vida - 100;

		// Heals 30 but caps at 50: from vida 35, 35 + 30 = 65, so vida becomes 50.
		if (coll.gameObject.tag == "CuraInimigo15") {
				if((vida + 30) > 50) vida = 50;
				else vida = vida + 30;
		}

		if (coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)") 
			vida -= 3;
	}
	
	/// <summary>
	/// Outside confusion, an aircraft in the ray becomes the target; a planet is approached only
	/// while no aircraft is remembered, and anything else falls back to Desviar. Confusion keeps
	/// the same shape, with Inimigo in place of aircraft and speed 1.
	/// </summary>
	public void RaioVisao()
	{
		hit = Physics2D.Raycast(cano.position, cano.right , 100);
		if (confuso == false) {

		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Aeronave"){
				alvo = hit.collider.gameObject;
				naveObj = hit.collider.gameObject;
				veloRot = 200; 
				Atirar();
				alvoPlaneta = false;
				velocidade = 0.2f;
			}
			else{
				if(hit.collider.gameObject.tag == "Planeta"){
					if(naveObj == null){
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo ();
						if(velocidade > 0.2f){
							velocidade = velocidade - 0.1f*delayExec;
						}
					}
										else Desviar();
				}
								else Desviar();
			}

				}
				else Desviar();

		}
		else{																			
		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Inimigo"){
				alvo = hit.collider.gameObject;
				naveObj = hit.collider.gameObject;
				veloRot = 200; 
				Curar();
				alvoPlaneta = false;
				velocidade = 1;
			}																																						
			else{
				if(hit.collider.gameObject.tag == "Planeta"){
					if(naveObj == null){
						alvo = hit.collider.gameObject;
						veloRot = 200;
						PlanetaAlvo ();
						if(velocidade > 0.2f){
							velocidade = velocidade - 0.1f*delayExec;
						}
					}
										else Desviar();
				}
								else Desviar();
			}
				
		}
		else Desviar();
		}
		
		
	}
	
	/// <summary>
	/// With a known aircraft and delayGiro under 5 s, the turn direction depends on whether the
	/// aircraft is above or below and left or right; after that the enemy turns one way at half
	/// speed. veloRot grows 250 per second toward 1000 while the last shot is under 2 s old, and
	/// otherwise drops to 25.
	/// </summary>
	public void Desviar()
	{	
		if (naveObj != null) {
			if(naveObj.transform.position.y > transform.position.y){
				if(delayGiro < 5){
					if(naveObj.transform.position.x > transform.position.x) transform.Rotate (0,0, veloRot*delayExec);
					else transform.Rotate (0,0, -veloRot*delayExec);
				}
				else transform.Rotate (0,0, veloRot/2*delayExec);
			}
			else{
				if(delayGiro < 5){
					if(naveObj.transform.position.x > transform.position.x) transform.Rotate (0,0, -veloRot*delayExec);
					else transform.Rotate (0,0, veloRot*delayExec);
				}
				else transform.Rotate (0,0, veloRot/2*delayExec);
			}
		} else{
			transform.Rotate (0,0, veloRot*delayExec);
		}					
		
		if(velocidade < 0.5f){
			velocidade = velocidade + 0.1f*delayExec;
		}
		if(alvo != null && veloRot < 1000){
			if(delay < 2) veloRot = veloRot + 250 * delayExec;
			else veloRot = 25;
		}
		if(alvo == null){
			alvo = GameObject.FindWithTag("Planeta");
		}

	}
	
	public void PlanetaAlvo()
	{
		alvoPlaneta = true;
		
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;
		distPlaneta = Vector2.Distance(posiInim, posiPlanet);
	}

	/// <summary>
	/// The first call records vida as the maximum (50) and leaves the bar where it is; later calls
	/// scale the fill, e.g. 20/50 = 0.4.
	/// </summary>
	public void BarraDeVida(){
		if (vidaMax == 0) vidaMax = vida;
		else {
			vidaAtu = vida;
			barra.transform.localScale = new Vector3 (vidaAtu / vidaMax, 1, 1);
			barraVida.transform.position = transform.position + new Vector3(-0.25f, 0.5f);
		}
	}

	/// <summary>
	/// Acts only while confused and within 1.5 units. Setting tempoConfuso to 3 ends the confusion
	/// on the next Tempo, so one heal goes out per confused spell.
	/// </summary>
	public void Curar()
	{		
		
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;
		distPlaneta = Vector2.Distance(posiInim, posiPlanet);

		if (distPlaneta < 1.5f) {

			if(confuso == true){
				tiroCura.transform.position = cano.transform.position;
				tiroCura.transform.rotation = cano.transform.rotation;
				tiroCura.SetActive(true);
				tempoConfuso = 3;
			}	
		}
	}

}
