/*
 * Drives a short-lived enemy that has no movement code of its own: it spins while inactive, turns
 * toward ships or planets seen by a forward raycast, fires from a pool of projectiles, and removes
 * itself after 1.5 seconds of accumulated time or when its health runs out. Update batches real
 * time into delayExec, and Tempo advances every timer by that batch. RaioVisao then picks a target
 * and calls Atirar or Desviar, so these methods share delayExec, delayGiro, veloRot, alvo and
 * naveObj. BarraDeVida keeps a separately instantiated health bar following the object, and that
 * bar is destroyed with it.
 */
using UnityEngine;

[System.Serializable]
public class Inimigo11IAIlusao : MonoBehaviour {
	public GameObject barraVidaObj;
	public GameObject barraObj,barraVida;
	public float vidaMax,vidaAtu;
	public GameObject barra;
	public GameObject tiro;
	public float delay,delayEspecial,delayGiro;
	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	public float velocidade,veloRot;
	public int vida;
	public GameObject part,part2;
	public GameObject telep;
	
	public bool ativo;
	public float tempoAtivar;
	
	public bool alvoPlaneta;
	public Vector2 posiInim,posiPlanet;
	public float distPlaneta;
	public bool haNaves;
	public GameObject naveObj;
	
	public InterfaceScript interfaceScript;
	
	public bool silenciado;
	public float tempoSilenciado;
	
	public bool confuso;
	public float tempoConfuso;
	
	public float delayExec;
	public float morrer;
    
	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;
	
	public virtual void  Start (){
		velocidade=0.2f;
		veloRot=25;
		vida=10;
		
		barraVida=(GameObject)Instantiate(barraVidaObj,transform.position,Quaternion.identity);
		
		barra=(GameObject)Instantiate(barraObj,transform.position,Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
		
	    interfaceScript=(InterfaceScript) GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));  
       
        // Fills every slot of the serialized pool array with a fresh projectile; an empty array
        // leaves Atirar with no slot to fire.
        for(int a=0;a<listaTiros.Length;a++)
        {
            listaTiros[a]=Instantiate(tiro);
        }
	}
	
	
	public virtual void  Update (){
		
		
			
		// This accumulates real time, and the logic below runs only once at least 0.01 s has built
		// up. The timers and turning inside advance by the whole accumulated time.
		delayExec+=1*Time.deltaTime;
		//if que serve para diminuir o uso do update!
		if(delayExec >= 0.01f)
		{
		Tempo();
		BarraDeVida();
		
		if(ativo==true)
		{  	  
		
		   	
			    // Nothing here moves the object. With a planet target farther than 2 units only
			    // velocidade is reset. Within 2 units it fires when the hit stored by the previous
			    // raycast is a planet.
			    if(alvoPlaneta==false)
			    {
			    }else if(distPlaneta>2)
			    { 
				 velocidade=0.2f;
			    }else if(hit.collider != null && hit.collider.gameObject.tag=="Planeta")
			    {
				    Atirar();
			    }
		       
		       
		       // RaioVisao casts from cano. Tempo already used cano earlier in this pass, so while
		       // inactive it relies on the value from the inspector or an earlier pass.
		       cano=canoObj.transform;
		       RaioVisao();
		
		
		       
			if(vida<=0)
			{
				
        
				Destroy(barraVida);
				Instantiate(part,transform.position,Quaternion.identity);
				Destroy(gameObject);
			}   
			
			// The comparison uses Unity's object-to-bool conversion, so it is true when the
			// reference is null or the ship was destroyed; delayGiro stays at 0 until a new
			// Aeronave is found.
			if(naveObj == false)
			{
				delayGiro=0;
				naveObj=GameObject.FindWithTag("Aeronave");
			}else{
				// With a ship known, veloRot is forced to 500 while delayGiro is within 0-2, 5-7,
				// 10-12 or 17-19 seconds. Shots and some hits reset delayGiro and restart the
				// pattern. Outside the windows, the value from RaioVisao or Desviar stands.
				if(delayGiro<2 || (delayGiro>5 && delayGiro<7))
				{
					veloRot=500;
				}
				
				if((delayGiro>10 && delayGiro<12) || (delayGiro>17 && delayGiro<19))
				{
					veloRot=500;
				}
			}
     	}//if do ativo
     	
     	// Clearing the batch makes delayExec, on the next pass, the time elapsed since this one,
     	// which every timer and turn relies on.
     	delayExec=0;
     	}//if que diminui update!
 }
 
	/// <summary>
	/// Fires at most once per 0.5 s while not silenced, reusing pooled projectiles. The shot uses
	/// the slot remembered from an earlier call, and the loop below then stores the highest-index
	/// inactive slot for the next shot. Because the search runs after the firing check, a call with
	/// no slot remembered fires nothing, yet delay and delayGiro are still reset.
	/// </summary>
	public virtual void  Atirar (){
		   	
		if(delay >= 0.5f && silenciado==false)
		{  	  
		   
		   if(  ultimoInativo != null)
		   	{ 
		   		if( ultimoInativo.activeSelf == false)
		   		{
		   			ultimoInativo.transform.position=cano.transform.position;
					ultimoInativo.transform.rotation=cano.transform.rotation;
					ultimoInativo.SetActive(true);
				}
		   	
		   	}
		 
		   delay=0;
		   delayGiro=0;
     	}
     	
     	for(int a=0;a<listaTiros.Length;a++)
    	{		
			if( listaTiros[a].activeSelf == false)
	   		{
	   		
	   			ultimoInativo=listaTiros[a];	   			
					 if(a == listaTiros.Length)
					 {
					 	a=0;
					 }
		   		
		   	} 		
    	}
 }
 
	public virtual void  Tempo (){
		
		// Each timer grows by the whole batch, so a 0.012 s batch adds 0.012 to each.
		delay+=1*delayExec;
		delayGiro+=1*delayExec;
		tempoAtivar+=1*delayExec;
		
		morrer+=1*delayExec;
		 
		// Lifetime limit: at 1.5 s the bar is destroyed, part2 is spawned instead of the death
		// effect, and the object removes itself whatever its health.
		if(morrer >= 1.5f)
		{
			Destroy(barraVida);
			Instantiate(part2,transform.position,Quaternion.identity);
			Destroy(gameObject);
		}
		
		// Silence and confusion each wear off after 3 s. A repeat Tiro3 or Tiro6 hit only sets the
		// flag again and does not restart the counter.
		if(silenciado==true)
		{
			tempoSilenciado+=1*delayExec;
			if(tempoSilenciado >= 3)
			{
				silenciado=false;
				tempoSilenciado=0;
			}
		}
		
		if(confuso==true)
		{
			tempoConfuso+=1*delayExec;
			if(tempoConfuso >= 3)
			{
				confuso=false;
				tempoConfuso=0;
			}
		}
		
		// While inactive it spins at 500 degrees per second and wakes on seeing an Aeronave or
		// Planeta within 100 units. With nothing hit, it wakes after 2 s. A hit on any other tag
		// keeps it asleep until the ray clears.
		if(ativo==false)
		{
			transform.Rotate(0,0,500*delayExec);
			hit=Physics2D.Raycast(cano.position,cano.right,100);
			if(hit.collider != null)
			{
				if(hit.collider.gameObject.tag == "Aeronave" )
				{
					ativo=true;
				}else if(hit.collider.gameObject.tag=="Planeta")
				{
					ativo=true;
				}
			}else if(tempoAtivar>=2f)
			{
				ativo=true;
			}
			
		}
 }

	/// <summary>
	/// Tags are checked independently. Tiro1, Tiro2 and TiroEmArea also reset delayGiro, restarting
	/// the fast-turn windows in Update. Tiro6 clears alvo, so Desviar will next pick a planet.
	/// </summary>
	public virtual void  OnTriggerEnter2D ( Collider2D coll   ){
		
		if(coll.gameObject.tag=="Tiro1")
		{
			vida--;
			delayGiro=0;
		}
		
		if(coll.gameObject.tag=="Tiro2")
		{
			vida--;
			delayGiro=0;
		}
		
		if(coll.gameObject.tag=="Tiro4")
		{
			vida=vida-2;
		}
		
		
		if(coll.gameObject.tag=="Tiro7")
		{
			vida=vida-3;
		}
		
		if(coll.gameObject.tag=="Tiro10")
		{
			vida=vida-3;
			
		}
		
		if(coll.gameObject.tag=="TiroEmArea")
		{
			vida=vida-3;
			delayGiro=0;
		}
		
		if(coll.gameObject.tag=="TiroEmArea2")
		{
			vida=vida-5;
		
		}
		
		
		if(coll.gameObject.tag=="DanoExplosaoNave10")
		{
			vida=vida-50;
		
		}
		
		if(coll.gameObject.tag=="Tiro3")
		{
			silenciado=true;

		}
		
		if(coll.gameObject.tag=="Tiro6" )
		{
			confuso=true;
			alvo=null;
		
		}
		
		if(coll.gameObject.tag=="Tiro8")
		{
			vida=vida-5;
		
		}
		
				if(coll.gameObject.tag=="Tiro9")
		{
			vida=vida-5;
		
		}
		
		if(coll.gameObject.tag=="TiroElite1")
		{
			vida=vida-100;
		}
 }
	
	/// <summary>
	/// Normally attacks an Aeronave; while confused it attacks an Inimigo instead. A planet is
	/// targeted only when no ship is known. Every other outcome, including no hit, turns via
	/// Desviar. Attacking sets veloRot to 200 and eases velocidade down toward 0.2.
	/// </summary>
	public virtual void  RaioVisao (){
 
		hit=Physics2D.Raycast(cano.position,cano.right,100);

		
		if(hit.collider != null)
		{
				if(confuso==false)
				{
					if(hit.collider.gameObject.tag == "Aeronave" )
					{   
							alvo=hit.collider.gameObject;
							naveObj=hit.collider.gameObject;
							veloRot=200;
							Atirar();
							alvoPlaneta=false;
							
							if(velocidade > 0.2f)
							{
								velocidade-=0.1f*delayExec;
							}
						   
					}else if(hit.collider.gameObject.tag == "Planeta" )
					{
						if(naveObj == false)
						{
							alvo=hit.collider.gameObject;
							veloRot=200;
							PlanetaAlvo();
							
								if(velocidade > 0.2f)
								{
									velocidade-=0.1f*delayExec;
								}
						}else{
							Desviar();
						}
						
					}else{
						Desviar();				
					}
				}else if(hit.collider.gameObject.tag == "Inimigo" )
					{
						alvo=hit.collider.gameObject;
						naveObj=hit.collider.gameObject;
						veloRot=200;
						Atirar();
						alvoPlaneta=false;
						
								if(velocidade > 0.2f)
								{
									velocidade-=0.1f*delayExec;
								}
						   
					}else if(hit.collider.gameObject.tag == "Planeta" )
					{
						
						if(naveObj == false)
						{
							alvo=hit.collider.gameObject;
							veloRot=200;
							PlanetaAlvo();   
							   
								if(velocidade > 0.2f)
								{
									velocidade-=0.1f*delayExec;
								}
						}else{
							Desviar();
						}
					}else{
						Desviar();				
					}
		}else{
			Desviar();
		}
 }
 
	/// <summary>
	/// Turns by veloRot*delayExec degrees, so veloRot 200 with a 0.02 s batch rotates 4 degrees.
	/// For the first 5 s of delayGiro the sign depends on the ship's quadrant relative to this
	/// object. After that it turns positively at half speed. With no ship it spins positively at
	/// full speed.
	/// </summary>
	public virtual void  Desviar (){
		if(naveObj != false)
		{
			if(naveObj.transform.position.y <= transform.position.y)
			{
				if(delayGiro<5)
				{
				  if(naveObj.transform.position.x <= transform.position.x)
				  {
					transform.Rotate(0,0,veloRot*delayExec);
					  
				  }else{
					transform.Rotate(0,0,-veloRot*delayExec);
					  
				  }
				}else{
					transform.Rotate(0,0,veloRot/2*delayExec);
				}
			
			}else{
			   if(delayGiro<5)
				{
				  if(naveObj.transform.position.x <= transform.position.x)
				  {
					transform.Rotate(0,0,-veloRot*delayExec);
					  
				  }else{
					transform.Rotate(0,0,veloRot*delayExec);
					  
				  }
				}else{
					transform.Rotate(0,0,veloRot/2*delayExec);
				}
			}
		}else{
			transform.Rotate(0,0,veloRot*delayExec);
		
		}//if da naveObj
		
		if(velocidade < 0.5f)
		{
			velocidade+=0.1f*delayExec;
		}
		
		
	// While below 1000, veloRot grows by 250 per second if less than 2 s have passed since the
	// last shot, otherwise it drops to 25. A missing alvo is replaced by the first object tagged
	// Planeta.
	if(alvo != false)
	{
		   if(veloRot < 1000)
		   {   
					  if(delay < 2f)
					   {
						   veloRot+=250*delayExec;
					   }else{
							veloRot=25;
						}
		   }
	}   
	   if(alvo == false)
	   {
		   alvo=GameObject.FindWithTag("Planeta");
	   }	
	   
		
 }
 
	/// <summary>
	/// Stores the distance that Update compares with 2; alvo must already hold the planet.
	/// </summary>
	public virtual void  PlanetaAlvo (){
		alvoPlaneta=true;
		posiInim=transform.position;
		posiPlanet=alvo.transform.position;
		distPlaneta=Vector2.Distance(posiInim,posiPlanet);
 }
 

 
	/// <summary>
	/// The first pass only records vidaMax from current health (10 after Start). Later passes scale
	/// the bar's x to vida/vidaMax, so 4 of 10 gives 0.4, and keep the bar 0.25 left of and 0.5
	/// above the object.
	/// </summary>
	public virtual void  BarraDeVida (){
	
	if(vidaMax==0)
	{
		vidaMax=vida;
	}else{
		
			vidaAtu=vida;
			barra.transform.localScale=new Vector3(vidaAtu/vidaMax,1,1);
			barraVida.transform.position=transform.position+(Vector3)new Vector2(-0.25f,0.5f);
	}
 
 }
 
	public virtual void  Main (){
}
}
