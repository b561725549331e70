/*
 * Controls a boss part that spins until it sees a ship or planet, or until 2 s pass, then turns
 * and fires pooled shots. Update adds frame time to delayExec and, after 0.01 s, runs Tempo, tries
 * Atirar when a seen planet is closer than 5.2 units, then runs RaioVisao. Boss05IA reads alvo to
 * place its power effect, so alvo must hold an object by the time that effect spawns.
 */
using UnityEngine;

[System.Serializable]
public class EixoBoss05 : MonoBehaviour {
	public GameObject tiro;
	public float delay = 0f;

	public GameObject canoObj;
	public Transform cano;
	public RaycastHit2D hit;

	/// <summary>
	/// Set to the seen ship or planet, or found by the Planeta tag in Desviar.
	/// </summary>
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
		for (int i = 0; i < listaTiros.Length; i++)
			listaTiros [i] = Instantiate (tiro);
	}

	public virtual void Update(){

		delayExec += Time.deltaTime * 1 ;

		if(delayExec>=0.01f){

			Tempo ();

			if (ativo == true) {

				if (alvoPlaneta == true) {
					// Uses the distance stored at the last PlanetaAlvo call; firing also needs the
					// ray to still be on the planet.
					if (distPlaneta < 5.2f ) {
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
		// Fires at most every 0.2 s, using the inactive shot picked by the loop below on a
		// previous call.
		if (delay >= 0.2f) {

			if (ultimoInativo != null)
				if (ultimoInativo.activeSelf == false) {
					ultimoInativo.transform.position = cano.transform.position;
					ultimoInativo.transform.rotation = cano.transform.rotation;
					ultimoInativo.SetActive (true);
				}

			delay = 0f;
		}

		// If every pooled shot is active, ultimoInativo keeps the old one, which Atirar skips
		// while it is still active.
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

		delay += delayExec * 1 ;
		tempoAtivar += delayExec * 1 ;

		if (ativo == false) {						

			transform.Rotate (0, 0, 200 * delayExec);

			hit = Physics2D.Raycast (cano.position, cano.right, 100);

			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Aeronave" ) { ativo = true; } else 
					if (hit.collider.gameObject.tag == "Planeta" ) { ativo = true;  }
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
				alvo = hit.collider.gameObject;
				naveObj  = hit.collider.gameObject;
				veloRot = 200;
				Atirar();
				alvoPlaneta = false;
			}else if(hit.collider.gameObject.tag == "Planeta") {
				// A planet becomes the target only while no ship is known; once naveObj is set,
				// seeing the planet just keeps the part turning.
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
		if (velocidade < 0.5f)
			velocidade += 0.1f * delayExec;
		if (alvo) {
			if (veloRot < 500) {
				// With delayExec 0.02 the turn rate grows by 2 per tick until it passes 500.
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
