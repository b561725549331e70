/*
 * Controls a boss part that spins until it sees a ship or planet, or until 2 s pass with no hit.
 * Once active it keeps turning and fires one reused shot, but only while its z angle is between
 * 225 and 315 degrees. Update adds frame time to delayExec and, after 0.01 s, runs Tempo, tries
 * Atirar near a seen planet and calls RaioVisao. A random wait held in variavel spaces the shots
 * further.
 */
using UnityEngine;

[System.Serializable]
public class Boss04IAEixo : MonoBehaviour {

	public GameObject tiroObj;
	public GameObject tiro;

	public float delayEspecial = 0f;



	public GameObject canoObj;
	public Transform cano;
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

	public GameObject naveObj;

	//delay global
	public float delayExec = 0f;

	public int variavel = 0;

	public virtual void Start (){
		velocidade  = 0.2f;
		veloRot = 200;
		// The int overload of Random.Range excludes the upper bound, so the wait between shots is
		// a whole number from 10 to 19 seconds.
		variavel = Random.Range (10, 20);

		tiro = Instantiate (tiroObj);
	}

	public virtual void Update(){

		delayExec += Time.deltaTime * 1 ;

		if(delayExec>=0.01f){

			Tempo ();

			if (ativo == true) {

				if (alvoPlaneta == true) {
					// Within 5 units of the planet, with the ray on it, Atirar is called.
					if (distPlaneta <= 5) {
						if (hit.collider != null) {
							if (hit.collider.gameObject.tag == "Planeta")
								Atirar ();
						}
					}
				}

				cano = canoObj.transform;
				RaioVisao ();

				if (!naveObj)
					naveObj = GameObject.FindWithTag ("Aeronave");
			}
			delayExec = 0f;
		}


	}

	public virtual void Atirar (){
		// Needs both the random wait and the angle window; at 270 degrees with delayEspecial 12
		// and variavel 12 it fires and draws a new wait.
		if (delayEspecial >= variavel) {
				//confere se podsição para atirar
				if (transform.eulerAngles.z <= 315) { 
					if (transform.eulerAngles.z >= 225) {

						// The single shot object is moved and activated even if it is still
						// active, so it jumps back to the barrel.
						tiro.transform.position = cano.transform.position;
						tiro.transform.rotation = cano.transform.rotation;
						tiro.SetActive (true);								
						delayEspecial = 0f;
						variavel = Random.Range (10, 20);
					}
				}
			}
	}
	public virtual void Tempo(){
		//Verificar a visão para ativação

		delayEspecial += delayExec * 1 ;
		tempoAtivar += delayExec * 1 ;

		if (ativo == false) {						

			transform.Rotate (0, 0, 200 * delayExec);

			hit = Physics2D.Raycast (cano.position, cano.right, 100);

			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Aeronave" ) { ativo = true; } else 
				if (hit.collider.gameObject.tag == "Planeta" ) { ativo = true; } 
			}
			else{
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
				// A ship seen outside the angle window is not targeted; the part keeps turning
				// through Desviar instead.
				if (transform.eulerAngles.z <= 315) { 
					if (transform.eulerAngles.z >= 225) {

					alvo = hit.collider.gameObject;
					naveObj  = hit.collider.gameObject;
					veloRot = 200;
					Atirar();
					alvoPlaneta = false;
				}else Desviar ();
				}else Desviar(); 
			}else if(hit.collider.gameObject.tag == "Planeta") {
				if(!naveObj){
					alvo = hit.collider.gameObject;
					PlanetaAlvo ();
			}else
				Desviar ();
			}else Desviar ();
		}else Desviar ();
	}

	public virtual void Desviar(){
		transform.Rotate (0, 0, veloRot * delayExec);
		// velocidade rises by 0.1 per second up to 0.5, and veloRot rises by 100 per second up to
		// 500 once a target exists.
		if (velocidade < 0.5f)
			velocidade += 0.1f * delayExec;
		if (alvo) {
			if (veloRot < 500) {
				veloRot += 100f * delayExec;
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
