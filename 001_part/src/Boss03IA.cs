/*
 * Runs a boss that can only be damaged while all three tentacle objects are inactive. Update,
 * throttled by delayExec, moves the boss, then MonitorarTentaculos counts down and revives
 * deactivated tentacles and sets the boss's tag. After that it redraws the health bar and checks
 * for death. OnTriggerEnter2D applies tag-based damage only while the tentacles are down.
 */
using UnityEngine;

[System.Serializable]
public class Boss03IA : MonoBehaviour 
{
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	public GameObject barra;
	public GameObject alvo;
	
	public GameObject tentac1;
	public GameObject tentac2;
	public GameObject tentac3;
	
	/// <summary>
	/// The scripts of the three tentacles; MonitorarTentaculos writes their vida field directly
	/// when it revives them.
	/// </summary>
	public TentaculosBoss3IA tentac1Script;
	public TentaculosBoss3IA tentac2Script;
	public TentaculosBoss3IA tentac3Script;
	
	/// <summary>
	/// Seconds each tentacle has spent inactive; a counter is reset to 0 when its tentacle comes
	/// back.
	/// </summary>
	public float tentac1cd;
	public float tentac2cd;
	public float tentac3cd;
	
	public int vida;
	public GameObject part;
	
	public Vector2 posiInim;
	public Vector2 posiPlanet;
	public float distPlaneta;
	
	public float delayExec;
	
	// Use this for initialization
	public virtual void Start () 
	{
		vida = 500;
		barraVida = (GameObject)Object.Instantiate(barraVidaObj, transform.position ,Quaternion.identity);
		barra = (GameObject)Object.Instantiate(barraObj, transform.position ,Quaternion.identity);
		
		barra.transform.SetParent(barraVida.transform);
		
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		delayExec += 1 * Time.deltaTime;
		if (delayExec < 0.01f) 
			return;
		
		MovimentarSe();
		MonitorarTentaculos();
		
		BarraDeVida();
		
		if(vida <= 0)
		{
			Destroy(barraVida);
			Instantiate(part, transform.position, Quaternion.identity);
			Destroy(this.gameObject);
		}

		delayExec = 0;
	}
	
	public virtual void OnTriggerEnter2D(Collider2D coll) 
	{
		// Hits are ignored while any tentacle is active, so the tentacles must be brought down
		// first.
		if(tentac1.activeSelf == false && tentac2.activeSelf == false && tentac3.activeSelf == false)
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
	}
	
	public virtual void MovimentarSe()
	{
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;
		distPlaneta = Vector2.Distance(posiInim, posiPlanet);
		
		// Moves along local -y until within 3 units of alvo.
		if(distPlaneta > 3)transform.Translate(0 ,-0.1f * delayExec ,0);
	}

	public virtual void MonitorarTentaculos()
	{
		//////////1 TENTACULO//////////
		 if(tentac1.activeSelf == false)
		{		
			tentac1cd += delayExec;//delayzin pra atigar
			
			// The counter grows only while the tentacle is inactive. Example: at 60 frames per
			// second, about 600 steps of 0.0167 s reach 10, and the tentacle returns with vida
			// 100.
			if(tentac1cd >= 10)
			{
				tentac1Script.vida = 100;
				tentac1.SetActive(true); //ent~ao ao invés de destruir, so desativa e quando reativa manda a vida cheia dnv
				tentac1cd = 0;
			}
		}
	
		
			//////////2 TENTACULO//////////
		 if(tentac2.activeSelf == false)
		{		
			tentac2cd += delayExec;//delayzin pra atigar
			
			if(tentac2cd >= 10)
			{
				tentac2Script.vida = 100;
				tentac2.SetActive(true); //ent~ao ao invés de destruir, so desativa e quando reativa manda a vida cheia dnv
				tentac2cd = 0;
			}
		}
		
			//////////3 TENTACULO//////////
		 if(tentac3.activeSelf == false)
		{		
			tentac3cd += delayExec;//delayzin pra atigar
			
			if(tentac3cd >= 10)
			{
				tentac3Script.vida = 100;
				tentac3.SetActive(true); //ent~ao ao invés de destruir, so desativa e quando reativa manda a vida cheia dnv
				tentac3cd = 0;
			}
		}
		
		
		
		// The Boss tag is set only while all three tentacles are down, matching the window in
		// which OnTriggerEnter2D accepts damage.
		if(tentac1.activeSelf == false && tentac2.activeSelf == false && tentac3.activeSelf == false) gameObject.tag = "Boss";
		else gameObject.tag = "Untagged";
					
			
	}
	
	public virtual void BarraDeVida()
	{
		if(vidaMax == 0) vidaMax = vida;	
		
		else
		{
			
			vidaAtu = vida;
			
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1);
			
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-1,1);
		}
	}
}
