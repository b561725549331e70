/*
 * Runs a smaller enemy that moves toward alvo, loses health to tagged trigger hits and shows a
 * health bar. When it dies, it splits into two filho objects. Start sets vida and creates the bar,
 * and OnTriggerEnter2D lowers vida. Update, throttled by delayExec, moves it, redraws the bar and
 * handles death.
 */
using UnityEngine;

[System.Serializable]
public class Boss02Mini1IA : MonoBehaviour 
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
		// 250 becomes vidaMax on the first BarraDeVida call, and the bar is scaled against it from
		// then on.
		vida = 250;
		barraVida = (GameObject)Object.Instantiate(barraVidaObj, transform.position ,Quaternion.identity);
		barra = (GameObject)Object.Instantiate(barraObj, transform.position ,Quaternion.identity);
		
		barra.transform.SetParent(barraVida.transform);
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Logic runs only once 0.01 s has built up, so movement scales with real elapsed time and
		// not with frame count.
		delayExec += 1 * Time.deltaTime;
		if (delayExec < 0.01f) 
			return;
		
		MovimentarSe();
		BarraDeVida();
		
		if(vida <= 0)
		{
			Destroy(barraVida);
			Instantiate(part, transform.position, Quaternion.identity);
			
			// Children spawn diagonally at plus and minus (0.5, 0.5), rotated 270 degrees about z,
			// with a miniPart effect at each spot.
			Instantiate(filho, transform.position + (Vector3)new Vector2(0.5f,0.5f), Quaternion.Euler(0, 0, 270));
			Instantiate(filho, transform.position - (Vector3)new Vector2(0.5f,0.5f), Quaternion.Euler(0, 0, 270));
			Instantiate(miniPart, transform.position + (Vector3)new Vector2(0.5f,0.5f), Quaternion.identity);
			Instantiate(miniPart, transform.position - (Vector3)new Vector2(0.5f,0.5f), Quaternion.identity);
			Destroy(this.gameObject);
		}

		delayExec = 0;
	}
	
	public virtual void OnTriggerEnter2D(Collider2D coll) 
	{
		if(coll.gameObject.tag == "Tiro1")vida -= 1;
		if(coll.gameObject.tag == "Tiro2")vida -= 1; 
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
		
		// Translate is local, so the direction depends on the spawn rotation: with the 270-degree
		// rotation, +x moves the enemy down the screen.
		if(distPlaneta > 3)transform.Translate(0.1f * delayExec ,0 ,  0);
	}
	
	public virtual void BarraDeVida()
	{
		if(vidaMax == 0) vidaMax = vida;	
		
		else
		{
			
			vidaAtu = vida;
			
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
			
			// The bar sits closer than on the larger bosses, offset by (-0.25, 0.5).
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-0.25f,0.5f);
		}
	}
}
