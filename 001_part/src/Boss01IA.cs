/*
 * Runs a boss that moves toward the alvo object, loses health to tagged trigger hits, keeps a
 * floating health bar scaled to that health, and drops its cannons as health falls. Start creates
 * the bar and sets vida. OnTriggerEnter2D lowers vida between frames. Update, throttled by
 * delayExec, moves the boss, redraws the bar, then checks the death and cannon thresholds.
 */
using UnityEngine;

[System.Serializable]
public class Boss01IA : MonoBehaviour 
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
	
	public GameObject canhao1;
	public GameObject canhao2;
	public GameObject canhao3;
	public GameObject canhao4;
	
	public float delayExec;
	
	// Use this for initialization
	public virtual void Start () 
	{
		// This overrides any value set in the Inspector; BarraDeVida later copies this 700 into
		// vidaMax.
		vida = 700;
		barraVida = (GameObject)Object.Instantiate(barraVidaObj, transform.position ,Quaternion.identity);
		barra = (GameObject)Object.Instantiate(barraObj, transform.position ,Quaternion.identity);
		
		barra.transform.SetParent(barraVida.transform);
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// Elapsed time builds up until it reaches 0.01 s, so the logic below runs at most about
		// 100 times a second and gets the full time since its last run.
		delayExec += 1 * Time.deltaTime;
		if (delayExec < 0.01f) 
			return;
		
		MovimentarSe();
		BarraDeVida();
		
		if(vida <= 0)
		{
			Destroy(barraVida);
			Instantiate(part, transform.position, Quaternion.identity);
			Destroy(this.gameObject);
		}
		
		// Each cannon is dropped once, because a destroyed object compares equal to null. Example:
		// vida at 290 drops canhao1 and canhao2 in the same step.
		if(vida <= 500 && canhao1 != null)
		{
			Instantiate(miniPart, canhao1.transform.position, Quaternion.identity);
			Destroy(canhao1);
		}
		
		if(vida <= 300 && canhao2 != null)
		{
			Instantiate(miniPart, canhao2.transform.position, Quaternion.identity);
			Destroy(canhao2);
		}
		
		if(vida <= 100 && canhao3 != null)
		{
			Instantiate(miniPart, canhao3.transform.position, Quaternion.identity);
			Destroy(canhao3);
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
		
		// Translate works in local space, so this moves along the boss's own -y at 0.1 units per
		// second until it is within 5 units.
		if(distPlaneta > 5)transform.Translate(0 ,-0.1f * delayExec ,0);
	}
	public virtual void BarraDeVida()
	{
		// The first call only records the maximum, so the bar is first scaled on the next step;
		// for example, vida 350 of 700 gives an x scale of 0.5.
		if(vidaMax == 0) vidaMax = vida;	
		
		else
		{
			
			vidaAtu = vida;
			
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
			
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-1,1);
		}
	}
}
