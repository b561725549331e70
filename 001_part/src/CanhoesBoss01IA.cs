/*
 * Controls a boss cannon that spins until activated, then turns and fires pooled shots at a ship
 * or a nearby planet, plus a separate bomb shot on a 12 s cycle. Update adds frame time to
 * delayExec and, after 0.01 s, runs Tempo for timers and activation, tries Atirar within 5 units
 * of a seen planet, then runs RaioVisao. The bomb timer grows in Tempo, but it is checked and
 * reset only inside Atirar.
 */
using UnityEngine;

[System.Serializable]
public class CanhoesBoss01IA : MonoBehaviour {

	public GameObject tiro;
	public GameObject tiro2Obj;
	public GameObject tiro2;

	public float delay = 0f;
	public float delayTiro2 = 0f;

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

	public GameObject[] listaTiros;
	public int qntidTiros = 0;
	public GameObject ultimoInativo;




	public virtual void Start (){
		velocidade  = 0.2f;
		veloRot = 200;
		tiro2 = Instantiate (tiro2Obj);
		for (int i = 0; i < listaTiros.Length; i++)
			listaTiros [i] = Instantiate (tiro);
	}

	public virtual void Update(){

		delayExec += Time.deltaTime * 1 ;

		if(delayExec>=0.01f){

			Tempo ();

			if (ativo == true) {

				if (alvoPlaneta == true) {
					if (distPlaneta <= 5) {
						if (hit.collider != null) {
							if (hit.collider.gameObject.tag == "Planeta") {
								Atirar ();
							}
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
		// Regular shots need 0.2 s between them and stop once delayTiro2 reaches 8, which leaves a
		// pause before the bomb.
		if (delay >= 0.2f ) {
			if (delayTiro2 < 8f ) {
				if (ultimoInativo != null)
						if (ultimoInativo.activeSelf == false) {
							ultimoInativo.transform.position = cano.transform.position;
							ultimoInativo.transform.rotation = cano.transform.rotation;
							ultimoInativo.SetActive (true);
						}

				delay = 0f;
			}
		}

		// Picks the highest-index inactive shot for the next call, so each regular shot uses a
		// shot chosen on an earlier call.
		for (int i = 0; i < (listaTiros.Length); i++) {
			if (listaTiros [i].activeSelf == false) {
				ultimoInativo = listaTiros [i];
				if (i == (listaTiros.Length))
					i = 0;
			}
		}

		//tiro bomba

		if (delayTiro2 >= 10f) {	//entre 10 e 11
			if (delayTiro2 < 11f) {
				tiro2.transform.position = cano.transform.position;
				tiro2.transform.rotation = cano.transform.rotation;
				tiro2.SetActive (true);
				delayTiro2 = 11f;
			}
		}
		if (delayTiro2 >= 12f)
			delayTiro2 = 0f;
	}
	public virtual void Tempo(){
		//Verificar a visão para ativação

		delay += delayExec * 1 ;
		delayTiro2 += delayExec * 1 ;
		tempoAtivar += delayExec * 1 ;

		if (ativo == false) {						

			transform.Rotate (0, 0, 200 * delayExec);

			hit = Physics2D.Raycast (cano.position, cano.right, 100);

			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Aeronave" ) { ativo = true; } else 
				if (hit.collider.gameObject.tag == "Planeta" ) { ativo = true;  }
			}
			else{
				// Only a miss counts toward the 2 s fallback; hitting an object with another tag
				// keeps the cannon spinning.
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
				naveObj  = hit.collider.gameObject;
				veloRot = 200;
				Atirar();
				alvoPlaneta = false;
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
		// The cannon is always turning while it searches, and veloRot grows by 100 per second
		// toward 500 once a target is set.
		transform.Rotate (0, 0, veloRot * delayExec);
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
