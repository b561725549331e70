/*
 * Runs a boss with 1500 health that spawns two separate head objects beside itself. It moves
 * toward alvo, takes tag-based damage and shows a health bar. When it dies, it destroys both heads
 * along with itself. Update is throttled by delayExec and moves the boss, redraws the bar, then
 * checks for death.
 */
using UnityEngine;

[System.Serializable]
public class Boss04IA : MonoBehaviour 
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
	public GameObject miniPart;
	
	public Vector2 posiInim;
	public Vector2 posiPlanet;
	public float distPlaneta;
	
	/// <summary>
	/// cabecaObj is the prefab; cabeca1 and cabeca2 hold the two copies so the death branch can
	/// find and remove them.
	/// </summary>
	public GameObject cabecaObj;
	public GameObject cabeca1;
	public GameObject cabeca2;
	
	public float delayExec;
	
	// Use this for initialization
	public virtual void Start () 
	{
		vida = 1500;
		barraVida = (GameObject)Object.Instantiate(barraVidaObj, transform.position ,Quaternion.identity);
		barra = (GameObject)Object.Instantiate(barraObj, transform.position ,Quaternion.identity);
		
		barra.transform.SetParent(barraVida.transform);
		
		// The heads spawn 2 units to each side with the boss's rotation. They are not parented, so
		// this script does not move them with the boss.
		cabeca1 = (GameObject)Object.Instantiate(cabecaObj, transform.position + (Vector3)new Vector2(2,0), transform.rotation);
		cabeca2 = (GameObject)Object.Instantiate(cabecaObj, transform.position + (Vector3)new Vector2(-2,0), transform.rotation);
		
	}
	
	// Update is called once per frame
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
			// The effects are placed at each head's current position before the heads are
			// destroyed.
			Instantiate(miniPart, cabeca1.transform.position, Quaternion.identity);
			Instantiate(miniPart, cabeca2.transform.position, Quaternion.identity);
			Destroy(cabeca1);
			Destroy(cabeca2);
			Destroy(this.gameObject);
		}

		delayExec = 0;
	}
	
	public virtual void OnTriggerEnter2D(Collider2D coll) 
	{
		if(coll.gameObject.tag == "Tiro1")vida -= 1;
		if(coll.gameObject.tag == "Tiro2")vida -= 1; 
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
		
		// Moves along local -y at 0.1 units per second until within 5 units of alvo.
		if(distPlaneta > 5)transform.Translate(0 ,-0.1f * delayExec ,0);
	}
	public virtual void BarraDeVida()
	{
		if(vidaMax == 0) vidaMax = vida;	
		
		else
		{
			
			vidaAtu = vida;
			
			// Example: vida 750 of 1500 gives an x scale of 0.5.
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
			
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-1,1);
		}
	}
}
