/*
 * Runs a boss that sinks toward its target, takes damage from tagged colliders, builds energy from
 * hits and releases a power effect at eixoScript.alvo when energy is full. The charge sequence
 * runs every frame on Time.deltaTime, but movement and the life and energy bars update only once
 * 0.01 s has gathered in delayExec. Full energy sets carregando, which spawns a charge effect;
 * about 1 s later it sets carregado, which spawns poder and poderDano, and both flags clear about
 * 3 s after that. Life at or below zero removes both bars, spawns part and destroys the boss.
 */
using UnityEngine;

[System.Serializable]
public class Boss05IA : MonoBehaviour {

	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax = 0f;
	public float vidaAtu = 0f;
	public GameObject barra;

	public GameObject barraEnergObj;
	public GameObject barraObj2;
	public GameObject barraEnerg;
	public float energMax = 0f;
	public float energAtu = 0f;
	public GameObject barra2;
	public float energia = 0f;
	public GameObject carregar;
	public GameObject poder;
	public GameObject poderDano;

	public GameObject alvo;
	public int vida = 0;
	public GameObject part;

	public Vector2 posiInim ;
	public Vector2 posiPlanet ;
	public float distPlaneta = 0f;

	//delay global
	public float delayExec = 0f;

	public bool carregando = false;
	public bool carregado = false;
	public float tempoCarregando = 0f;
	public float	tempoCarregado = 0f;
	public EixoBoss05 eixoScript;


	public virtual void Start (){
		vida =1000;
		energia = 0;
		// A non-zero energMax lets BarraDeEnergia scale the bar from the first tick; 50 energy
		// triggers one charge.
		energMax = 50; //1 poder por 50 de energia
		//a barra estar no centro do inimigo
		barraVida = Instantiate(barraVidaObj, transform.position,Quaternion.identity) as GameObject;
		barra = Instantiate(barraObj , transform.position,Quaternion.identity) as GameObject;
		barra.transform.SetParent (barraVida.transform);

		barraEnerg = Instantiate(barraEnergObj, transform.position,Quaternion.identity) as GameObject;
		barra2 = Instantiate(barraObj2 , transform.position,Quaternion.identity) as GameObject;
		barra2.transform.SetParent (barraEnerg.transform);
	}

	public virtual void Update(){
		delayExec += Time.deltaTime * 1 ;

		if (carregando) {
			// Setting the timer to 1 after spawning makes the effect appear once; carregado
			// follows when the timer reaches 2, about 1 s later.
			if (tempoCarregando < 1f) {
				Instantiate (carregar, transform.position, transform.rotation);
				tempoCarregando = 1f;
			}
			tempoCarregando += Time.deltaTime * 1 ;

			if(tempoCarregando >= 2f)
				carregado = true;
		}

		if (carregado) {

			tempoCarregado += Time.deltaTime * 1 ;
			if (tempoCarregado < 1) {
				Instantiate (poder, eixoScript.alvo.transform.position, eixoScript.alvo.transform.rotation);
				Instantiate (poderDano, eixoScript.alvo.transform.position, eixoScript.alvo.transform.rotation);
				tempoCarregado = 1f;
			}

			// tempoCarregando keeps growing during this phase; all four fields reset together so
			// hits can add energy again.
			if(tempoCarregado >= 4f){
				carregando = false;
				tempoCarregando = 0;
				tempoCarregado = 0;
				carregado = false;
			}

		}

		if(delayExec>=0.01f){

			MovimentarSe ();

			BarraDeVida ();
			BarraDeEnergia ();

			if (vida <= 0) {
				Destroy (barraVida);
				Destroy (barraEnerg);
				Instantiate (part , transform.position ,Quaternion.identity) ;
				Destroy (gameObject);
			}

			delayExec = 0f;
		}
		// The surplus above energMax is dropped: 49 plus a Tiro9 hit gives 54, which resets to 0.
		if (energia >= energMax) {
			carregando = true;						
			energia = 0;
		}

	}
	public virtual void OnTriggerEnter2D(Collider2D coll){
		//dano
		if (coll.gameObject.tag == "Tiro1" ) {vida -= 1; if(!carregando && !carregado) energia += 1;}
		if (coll.gameObject.tag == "Tiro2" ) {vida -= 1; if(!carregando && !carregado) energia +=1;}
		if (coll.gameObject.tag == "Tiro4" ) {vida -= 2;  if(!carregando && !carregado) energia +=2;}
		if (coll.gameObject.tag == "Tiro7" ) {vida -= 3; if(!carregando && !carregado) energia += 3;}
		if (coll.gameObject.tag == "Tiro9" ) {vida -= 5; if(!carregando && !carregado) energia +=5;}
		if (coll.gameObject.tag == "TiroEmArea" ) {vida -= 3; if(!carregando && !carregado) energia += 3;}
		if (coll.gameObject.tag == "DanoExplosaoNave10" ) vida -= 50;
		if (coll.gameObject.tag == "TiroElite1" ) vida -= 100;
	}

	public virtual void MovimentarSe(){

		posiInim = transform.position; 
		posiPlanet = alvo.transform.position;

		distPlaneta = Vector2.Distance(posiInim,posiPlanet);	
		if (distPlaneta > 5)
			transform.Translate(0,-0.1f * delayExec , 0);
		
	}


	public virtual void BarraDeVida(){
		// The first tick only records vida as the maximum, so the bar is scaled from the second
		// tick on.
		if (vidaMax == 0) {
			vidaMax = vida;
		} else {
			vidaAtu = vida;
			barra.transform.localScale = new Vector3 (vidaAtu / vidaMax, 1, 1);
			barraVida.transform.position =  transform.position + new Vector3(-1f,1f);
		}
	}
	public virtual void BarraDeEnergia(){
		if (energMax == 0) {
			energMax = energia;
		} else {
			energAtu = energia;
			barra2.transform.localScale = new Vector3 (energAtu / energMax, 1, 1);
				barraEnerg.transform.position = transform.position + new Vector3(-1f,0.95f);
		}
	}

	public virtual void Main(){}
}
