/*
 * Drives a boss orb that has no health. It spins at 200 degrees per second until its ray finds an
 * aircraft or planet, or until 2 s pass with no hit. After that it turns while searching and fires
 * when its ray holds an aircraft, or a planet within 5.2 units while no aircraft is known. Rapid
 * pooled shots mix with one large shot on a 12 s cycle, all timed in batches of at least 0.01 s.
 */
using UnityEngine;

public class OrbeBoss02IA : MonoBehaviour {
	
	public GameObject tiro;
	public GameObject tiro2;
	
	public float delay;
	public float delayTiro2;
	
	public GameObject canoObj;
	public GameObject part;
	public Transform cano;
	
	public RaycastHit2D hit;
	public GameObject alvo;
	
	public float velocidade;
	public float veloRot;
	
	public bool ativo;
	public float tempoAtivar;
	
	public bool alvoPlaneta;
	
	public Vector2 posiInim;
	public Vector2 posiPlanet;
		
	public float distPlaneta;
	
	public GameObject naveObj;
	public float delayExec;

	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;

	void Start(){
		
		velocidade = 0.2f;
		veloRot = 200;

		for(int i = 0; i < listaTiros.Length; i++){
			listaTiros[i] = (GameObject)Instantiate(tiro);
		}
	}
	
	void Update () {
		delayExec = delayExec + Time.deltaTime * 1;
		if(delayExec >= 0.01f){
			Tempo ();
			
			if (ativo == true) {
				if(alvoPlaneta == true){		
				if(distPlaneta < 5.2f){
					if(hit.collider != null){							
						if(hit.collider.gameObject.tag == "Planeta") Atirar();
					}
				}
				}
				
				cano = canoObj.transform;
				
				RaioVisao ();
				
				if(naveObj == null) naveObj = GameObject.FindWithTag("Aeronave");
							 
				
				
			}
			delayExec = 0;
		}
	}
	
	public void Atirar() {
		// Rapid shots go out every 0.2 s, but only while delayTiro2 is under 8.
		if (delay >= 0.2f && delayTiro2 < 8f) {
			if(ultimoInativo != null && ultimoInativo.activeSelf == false){
				ultimoInativo.transform.position = cano.transform.position;
				ultimoInativo.transform.rotation = cano.transform.rotation;
				ultimoInativo.SetActive(true);
			}

				
			delay = 0;
		}
		// The big shot spawns once if Atirar runs with delayTiro2 between 10 and 11, and setting
		// it to 11 blocks a repeat. The reset waits for a call at 12 or more; a call at 13.4
		// spawns nothing and restarts the cycle.
		if (delayTiro2 >= 10f) {
			if(delayTiro2 < 11f) {
				Instantiate (tiro2, cano.position, cano.rotation);
				Instantiate (part, cano.position, cano.rotation);
				delayTiro2 = 11f;
			}
		}
		if (delayTiro2 >= 12) delayTiro2 = 0;
		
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
		delayTiro2 = delayTiro2  + delayExec*1;
		
		tempoAtivar = tempoAtivar + delayExec * 1;
		
		if(ativo == false){
			transform.Rotate (0,0, 200 * delayExec);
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
	
	public void RaioVisao()
	{
		hit = Physics2D.Raycast(cano.position, cano.right , 100);
		
		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Aeronave"){
				alvo = hit.collider.gameObject;
				naveObj = hit.collider.gameObject;
				veloRot = 200; 
				Atirar();
				alvoPlaneta = false;
			}
			else{
				if(hit.collider.gameObject.tag == "Planeta"){
					if(naveObj == null){
						alvo = hit.collider.gameObject;
						PlanetaAlvo ();
					}
										else Desviar();
			
				}
								else Desviar();
			}

			
		}
		else Desviar();
		
		
	}
	
	/// <summary>
	/// veloRot grows 100 per second up to 500 once a target exists; seeing an aircraft sets it back
	/// to 200.
	/// </summary>
	public void Desviar()
	{	
						
		transform.Rotate (0,0, veloRot*delayExec);
				
		
		if(velocidade < 0.5f){
			velocidade = velocidade + 0.1f*delayExec;
		}
		if(alvo != null && veloRot < 500){
			veloRot = veloRot + 100f * delayExec;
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
}
