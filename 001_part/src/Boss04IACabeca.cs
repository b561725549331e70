/*
 * Drives an enemy that spins while idle, then moves along its local x axis, turns to search and
 * fires pooled shots from the cano transform. Update adds frame time to delayExec and, once 0.01 s
 * has built up, runs Tempo to advance timers and handle activation. While active it moves and
 * calls RaioVisao, which fires at a ship, records a planet through PlanetaAlvo, or falls back to
 * Desviar to turn. Turning and movement are scaled by delayExec, which is cleared after each tick.
 */
using UnityEngine;

[System.Serializable]
public class Boss04IACabeca : MonoBehaviour {
	public GameObject tiro;
	public float delay = 0f;
	/// <summary>
	/// Seconds since the last shot; Atirar resets it, and Update and Desviar read it to pick the
	/// turn rate.
	/// </summary>
	public float delayGiro = 0f;

	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;

	public GameObject alvo;
	public float velocidade = 0f;
	public float veloRot = 0f;

	public bool ativo = false;
	public float tempoAtivar = 0f;

	public bool alvoPlaneta = false;
	public Vector2 posiInim ;
	public Vector2 posiPlanet ;
	public float distPlaneta = 0f;

	public bool haNaves = false;
	public GameObject naveObj;

	//delay global
	public float delayExec = 0f;

	/// <summary>
	/// Start replaces every slot with a new instance of tiro, so the array length set on the
	/// component is the pool size.
	/// </summary>
	public GameObject[] listaTiros;
	public int qntidTiros = 0;
	public GameObject ultimoInativo;
	public int variavel = 0;


	public virtual void Start (){
		velocidade = 0.2f;
		veloRot = 25;

		for (int i = 0; i < listaTiros.Length; i++)
			listaTiros [i] = Instantiate (tiro);
	}

	public virtual void Update(){

		delayExec += Time.deltaTime * 1 ;

		// Logic runs only once 0.01 s has built up, so at normal frame rates it runs every frame.
		// Timers, movement and turning add the elapsed delayExec.
		if(delayExec>=0.01f){

			Tempo ();

			if (ativo == true) {
				if (alvoPlaneta == false)
					transform.Translate (velocidade * delayExec, 0, 0);
				else {
					// distPlaneta is refreshed only by PlanetaAlvo, so this uses the distance from
					// the last tick that saw the planet with no ship known.
					if (distPlaneta > 2) {
						transform.Translate (velocidade * delayExec, 0, 0);
						velocidade = 0.2f;
					} else {
						if (hit.collider != null) {
							if (hit.collider.gameObject.tag == "Planeta")
								Atirar ();
						}
					}
				}

				cano = canoObj.transform;
				RaioVisao ();

				if (!naveObj) {
					delayGiro = 0;
					naveObj = GameObject.FindWithTag ("Aeronave");
				} else {
					//giroAleatorio e aleatorios
					if (delayGiro < 2 || (delayGiro > 5 && delayGiro <7))
						veloRot = 500;
				}

			}				

			delayExec = 0f;
		}


	}

	public virtual void Atirar (){

		// Fires at most every 0.5 s, using the shot picked by the scan below on an earlier call,
		// so the first call only picks a shot; firing also restarts the turn timer.
		if (delay >= 0.5f) {

			if (ultimoInativo != null)
				if (ultimoInativo.activeSelf == false) {
					ultimoInativo.transform.position = cano.transform.position;
					ultimoInativo.transform.rotation = cano.transform.rotation;
					ultimoInativo.SetActive (true);
				}

			delay = 0f;
			delayGiro = 0f;
		}

		// Leaves ultimoInativo on the highest-index inactive shot, or unchanged if every shot is
		// active.
		for (int i = 0; i < (listaTiros.Length); i++) {
			if (listaTiros [i].activeSelf == false) {
				ultimoInativo = listaTiros [i];
				if (i == (listaTiros.Length))
					i = 0;
			}
		}
	}
	public virtual void Tempo(){
		//Verificar a visão para ativação

		delay += delayExec ;
		delayGiro += delayExec ;
		tempoAtivar += delayExec ;

		if (ativo == false) {						
			
			transform.Rotate (0, 0, 500 * delayExec);

			hit = Physics2D.Raycast (cano.position, cano.right, 100);

			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Aeronave" ) { ativo = true; } else 
				if (hit.collider.gameObject.tag == "Planeta" ) { ativo = true; } 
			}
			else{
				// The 2 s fallback applies only when the ray hits nothing; a hit on an object with
				// another tag keeps it spinning.
				if (tempoAtivar >= 2f )
				{	ativo = true;  }
			}
		}
	}
	public virtual void RaioVisao(){
		hit = Physics2D.Raycast(cano.position, cano.right, 100);

		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Aeronave" )
			{
				alvo = hit.collider.gameObject;
				naveObj = hit.collider.gameObject;
				veloRot = 200;
				velocidade = 0.2f;
				Atirar();
				alvoPlaneta = false;
			}else if(hit.collider.gameObject.tag == "Planeta") {
				if(!naveObj){
					alvo = hit.collider.gameObject;
					veloRot = 200;
					PlanetaAlvo ();
				}else
					Desviar ();
			}else Desviar ();
		}else Desviar ();
	}

	public virtual void Desviar(){		
		velocidade = 1;
		//giro variado
		if (naveObj != null) {
			// For the first 5 s after a shot, the turn direction comes from which quadrant the
			// ship is in relative to this object; after that it turns counter-clockwise at half
			// rate.
			if (naveObj.transform.position.y  > transform.position.y){ //superior
				if (delayGiro < 5) {						
					if (naveObj.transform.position.x > transform.position.x) { //direita
						transform.Rotate (0, 0, veloRot * delayExec);
					} else { //esquerda
						transform.Rotate (0, 0, -veloRot * delayExec);
					}
				}else{transform.Rotate (0, 0, veloRot /2* delayExec);	}
			} else {												//inferior
				if (delayGiro < 5) {						
					if (naveObj.transform.position.x > transform.position.x) { //direita
						transform.Rotate (0, 0, -veloRot * delayExec);
					} else { //esquerda
						transform.Rotate (0, 0, veloRot * delayExec);
					}
				}else{transform.Rotate (0, 0, veloRot /2* delayExec);	}
			}
		} else {
			transform.Rotate (0, 0, veloRot * delayExec);
		}		
		//aumentar giro
		if (alvo) {
			// The turn rate grows by 250 per second while under 1000 and within 2 s of a shot,
			// then drops back to 25; at delayExec 0.02 it gains 5 per tick.
			if (veloRot < 1000) {
				if (delay < 2f) //2segundos
					veloRot += 250f * delayExec;
				else
					veloRot = 25;
			}
		}

		if (!alvo)
			alvo = GameObject.FindWithTag ("Planeta");

	}
	public virtual void PlanetaAlvo(){
		alvoPlaneta = true;
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;

		distPlaneta = Vector2.Distance(posiInim,posiPlanet);	
	}

	public virtual void Main(){}
}
