/*
 * Runs a boss that moves toward alvo, takes damage from tagged trigger hits and shows a scaled
 * health bar. When it dies, it splits into two filho objects. Start creates the bar and sets vida,
 * and OnTriggerEnter2D lowers vida. Update, throttled by delayExec, moves the boss, redraws the
 * bar and handles death.
 */
using UnityEngine;

[System.Serializable]
public class Boss02IA : MonoBehaviour 
{
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	public GameObject barra;
	
	public GameObject alvo;
	public int vida;
	public GameObject part;
	
	public GameObject filho;
	public GameObject miniPart;
	
	public Vector2 posiInim;
	public Vector2 posiPlanet;
	public float distPlaneta;
	
	public float delayExec;
	
	// Use this for initialization
	public virtual void Start () 
	{
		// BarraDeVida later takes this 500 as vidaMax, so the bar shows vida / 500.
		vida = 500;
		barraVida = (GameObject)Object.Instantiate(barraVidaObj, transform.position ,Quaternion.identity);
		barra = (GameObject)Object.Instantiate(barraObj, transform.position ,Quaternion.identity);
		
		barra.transform.SetParent(barraVida.transform);
	}
	
	// Update is called once per frame ////criando filhos
	public virtual void Update () 
	{
		delayExec += 1 * Time.deltaTime;
		if (delayExec < 0.01f) 
			return;
		
		MovimentarSe();
		BarraDeVida();
		
		if(vida <= 0)
		{
			Destroy(barraVida);
			Instantiate(part, transform.position, Quaternion.identity);
			
			// Children spawn one unit to each side, rotated 270 degrees about z, so their local +x
			// faces world -y. Each child gets a miniPart effect at the same spot.
			Instantiate(filho, transform.position + (Vector3)new Vector2(1,0), Quaternion.Euler(0, 0, 270));
			Instantiate(filho, transform.position - (Vector3)new Vector2(1,0), Quaternion.Euler(0, 0, 270));
			Instantiate(miniPart, transform.position + (Vector3)new Vector2(1,0), Quaternion.identity);
			Instantiate(miniPart, transform.position - (Vector3)new Vector2(1,0), Quaternion.identity);
			Destroy(this.gameObject);
		}
		
		delayExec = 0;

	}
	
	public virtual void OnTriggerEnter2D(Collider2D coll) 
	{
		if(coll.gameObject.tag == "Tiro1")vida -= 1;
		if(coll.gameObject.tag == "Tiro2")vida -= 1; 
		// This boss also takes damage from Tiro4, which Boss01IA does not.
		if(coll.gameObject.tag == "Tiro4")vida -= 2; 
		if(coll.gameObject.tag == "Tiro7")vida -= 3; 
		if(coll.gameObject.tag == "Tiro9")vida -= 5; 
		
		if(coll.gameObject.tag == "TiroEmArea")vida -= 3;
		
		if(coll.gameObject.tag == "DanoExplosaoNave10")vida -= 50; 
		if(coll.gameObject.tag == "TiroElite1")vida -= 100; 
	}
	
	public virtual void MovimentarSe()
	{
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;
		distPlaneta = Vector2.Distance(posiInim, posiPlanet);
		
		// Moves along local +x, at 0.1 units per second of elapsed time, until it is within 3
		// units of alvo.
		if(distPlaneta > 3)transform.Translate(0.1f * delayExec ,0 ,  0);
	}
	
	public virtual void BarraDeVida()
	{
		if(vidaMax == 0) vidaMax = vida;	
		
		else
		{
			
			vidaAtu = vida;
			
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
			
			// The bar frame is moved every step, and the fill follows because Start made it a
			// child of the frame.
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-1,1);
		}
	}
}
