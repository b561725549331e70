/*
 * Controls a 50-health enemy that flies along its local x axis, aims with a forward raycast, and
 * fires a single reusable projectile whose quantidade heals it. Update batches real time into
 * delayExec and Tempo advances the timers. Movement, RaioVisao, Atirar and Desviar then read and
 * write shared state such as alvo, naveObj, veloRot and velocidade. Atirar also steps a periodic
 * invisibility cycle through Invisibilidade, and Curar turns the projectile's quantidade into
 * health. On death it drops ouro, adds 30 to the interface's dinheiroAtual and spawns an effect.
 */
using UnityEngine;

[System.Serializable]
public class Inimigo12IA : MonoBehaviour {
	public GameObject barraVidaObj;
	public GameObject barraObj,barraVida;
	public float vidaMax,vidaAtu;
	public GameObject barra;
	public GameObject tiroBase;
	public GameObject ouro;
	
	public GameObject tiro;
	public Tiro10_4 tiroScript;
	public float delay,delayEspecial,delayGiro;
	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	public float velocidade,veloRot;
	public int vida;
	public GameObject part;
	public GameObject partCura;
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
	public GameObject confusoObjBase;
	public GameObject confusoObj;
	public float tempoConfuso;
	
	public float delayExec;
	
		public Vector2 posicDeTelep;
		public int variavel;
		
		public bool curar;
		public int quantidade;
		
		public PolygonCollider2D colisor;
		public bool invisibilidade;
		public float invisibTempo;
		public SpriteRenderer invisibSprite;
		public SpriteRenderer invisibSpriteRabo1;
		public SpriteRenderer invisibSpriteRabo2;
	
	public virtual void  Start (){
		velocidade=0.2f;
		veloRot=25;
		vida=50;
		
		barraVida=(GameObject)Instantiate(barraVidaObj,transform.position,Quaternion.identity);
		
		barra=(GameObject)Instantiate(barraObj,transform.position,Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
		
		// An int from 5 to 9, because the integer Random.Range excludes 10. It gives the seconds
		// of delayEspecial needed before invisibility and is rerolled after each cycle.
		variavel=Random.Range(5,10);
		
	    interfaceScript=(InterfaceScript) GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));  
	    
		// One confusion effect and one projectile are created per enemy and reused; Atirar reads
		// quantidade through tiroScript.
		confusoObj=Instantiate(confusoObjBase);	
		tiro=Instantiate(tiroBase);	
		tiroScript=(Tiro10_4) tiro.GetComponent("Tiro10_4");
       
	}
	
	
	public virtual void  Update (){
		
		
			
		delayExec+=1*Time.deltaTime;
		//if que serve para diminuir o uso do update!
		if(delayExec >= 0.01f)
		{
		Tempo();
		BarraDeVida();
		
		if(ativo==true)
		{  	  
		
		   	
			    // Translate uses the velocidade left by the previous pass's RaioVisao or Desviar
			    // before it is reset to 0.5, so any ramp lasts one step. Toward a planet it moves
			    // at 0.2 until within 2 units, then stops and fires if the stored hit is a planet.
			    if(alvoPlaneta==false)
			    {
			    transform.Translate(velocidade * delayExec,0,0);	
						velocidade=0.5f;	
			    }else if(distPlaneta>2)
			    {
				 velocidade=0.2f; 
				 transform.Translate(velocidade * delayExec,0,0);			        
			    }else if(hit.collider != null && hit.collider.gameObject.tag=="Planeta")
			    {
				    Atirar();
			    }
		       
		       cano=canoObj.transform;
		       RaioVisao();
		
		
		       
			// Death drops ouro, credits 30 money, spawns part and removes both the bar and this
			// object.
			if(vida<=0)
			{
				Instantiate(ouro,transform.position,Quaternion.identity);
				Destroy(barraVida);
	
				interfaceScript.dinheiroAtual=interfaceScript.dinheiroAtual + 30;
	        
				Instantiate(part,transform.position,Quaternion.identity);
				Destroy(gameObject);
			}   
			
			// Unity's object-to-bool conversion treats a destroyed ship as missing. With a ship
			// known, veloRot is forced to 500 inside the delayGiro windows 0-2, 5-7, 10-12 and
			// 17-19 seconds, which shots and some hits restart.
			if(naveObj == false)
			{
				delayGiro=0;
				naveObj=GameObject.FindWithTag("Aeronave");
			}else{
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
     	
     	// Clearing the batch makes the next delayExec the time since this pass.
     	delayExec=0;
     	}//if que diminui update!
 }
 


	/// <summary>
	/// While the projectile is out, its quantidade is copied on each call, so Curar uses the value
	/// from the previous shot.
	/// </summary>
	public virtual void  Atirar (){
		 
		 if( tiro.activeSelf == true)
		 {
		 	quantidade=tiroScript.quantidade;
		 }
			
		// A new shot needs 2 s since the last one, the projectile back inactive, and no silence or
		// invisibility. It is placed on alvo's position, not at the barrel, with the barrel's
		// rotation, and healing happens at once.
		if(delay >= 2 && tiro.activeSelf == false && silenciado==false && invisibilidade == false)
		{  	  
		   
		   tiro.transform.position=alvo.transform.position;
		   tiro.transform.rotation=cano.transform.rotation;
		   tiro.SetActive(true);
		   Curar();
		   delay=0;
		   delayGiro=0;
     	}
     	
     	// Once delayEspecial reaches variavel, each call advances Invisibilidade one step,
     	// provided no ship is known or the target is not a planet. Atirar runs only when something
     	// is in the ray or a planet is near, so the fade pauses otherwise. The timers clear only
     	// after a full cycle, once visible again with invisibTempo at 3 or more.
     	if( delayEspecial >= variavel)
     	{
     			if(naveObj == false)
     			{
     				Invisibilidade();
     				if(invisibilidade == false)
     				{
     					if(invisibTempo>=3)
     					{
     						delayEspecial=0;
     						invisibTempo=0;
     					}
     				}
     			}else if( alvo.tag != "Planeta" )
     			{
     				Invisibilidade();
     				if(invisibilidade == false)
     				{
     					if(invisibTempo>=3)
     					{
     						delayEspecial=0;
     						invisibTempo=0;
     					}
     				}
     			}
     	}
 }
 

	public virtual void  Tempo (){
		
		// Each timer grows by the whole batch.
		delay+=1*delayExec;
		delayEspecial+=1*delayExec;
		delayGiro+=1*delayExec;
		tempoAtivar+=1*delayExec;
		
		// Silence and confusion each end 3 s after they start; repeat hits do not restart the
		// count.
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
		
		// While inactive it spins at 500 degrees per second and wakes on an Aeronave or Planeta
		// within 100 units. With nothing hit it wakes after 2 s; other tags keep it asleep.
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
	/// Tags are checked independently; Tiro1, Tiro2 and TiroEmArea also reset delayGiro.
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
		
		// Confusion starts only when its effect object is not showing and it is not already
		// confused. The effect is placed on this enemy, and clearing alvo makes Desviar pick a
		// planet next.
		if(coll.gameObject.tag=="Tiro6" && confusoObj.activeSelf == false && confuso==false)
		{ 
	   		confusoObj.transform.position=transform.position;
			confusoObj.transform.rotation=Quaternion.identity;
			confusoObj.SetActive(true);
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
	/// Attacks an Aeronave normally, or an Inimigo while confused, raising velocidade toward 0.7. A
	/// planet is targeted only with no ship known, lowering velocidade toward 0.2. Other outcomes,
	/// including no hit, turn via Desviar.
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
							if(velocidade < 0.7f)
							{
								velocidade+=0.1f*delayExec;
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
						if(velocidade < 0.7f)
							{
								velocidade+=0.1f*delayExec;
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
	/// Turns by veloRot*delayExec degrees, so 200 with a 0.02 s batch is 4 degrees. For the first 5
	/// s of delayGiro the sign follows the ship's quadrant, then it turns positively at half speed.
	/// With no ship it spins positively at full speed.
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
		
		if(velocidade < 0.7f)
		{
			velocidade+=0.1f*delayExec;
		}
		
		
	// While below 1000, veloRot grows by 250 per second within 2 s of the last shot, otherwise it
	// drops to 25. A missing alvo becomes the first Planeta found.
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
	/// Stores the distance Update compares with 2; alvo must already be the planet.
	/// </summary>
	public virtual void  PlanetaAlvo (){
		alvoPlaneta=true;
		posiInim=transform.position;
		posiPlanet=alvo.transform.position;
		distPlaneta=Vector2.Distance(posiInim,posiPlanet);
 }
 

 
	/// <summary>
	/// The first pass records vidaMax (50 after Start). Later passes scale the bar to vida/vidaMax,
	/// so 20 of 50 gives 0.4, and keep it offset 0.25 left and 0.5 up.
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
 
	/// <summary>
	/// While visible, the body and both tail sprites lose 2 alpha per second, so 1 to 0 takes about
	/// 0.5 s. At 0 or below it turns invisible, hides the health bar and disables colisor. While
	/// invisible, invisibTempo counts to 3 s, then alpha rises at the same rate. At 1 or above,
	/// colisor and the bar return and variavel is rerolled. Only the body sprite's alpha decides
	/// the switch.
	/// </summary>
	public virtual void  Invisibilidade (){
		if(invisibilidade == true)
		{
			invisibTempo+=1*delayExec;
			if(invisibTempo>=3)
			{
				if(invisibSprite.color.a >= 1)
				{
					invisibilidade=false;
					barraVida.SetActive(true);
					colisor.enabled=true;
					variavel=Random.Range(5,10);
				}else{
					// Color is a struct, so alpha is changed on a copy and written back to the
					// renderer.
					float auxColisao=invisibSprite.color.a+2*delayExec;
					Color auxEspelho=invisibSprite.color;
					auxEspelho.a=auxColisao;
					invisibSprite.color=auxEspelho;
					
					float auxColisaoRabo1=invisibSpriteRabo1.color.a+2*delayExec;
			        Color  auxEspelhoRabo1=invisibSpriteRabo1.color;
			        auxEspelhoRabo1.a=auxColisaoRabo1;
			        invisibSpriteRabo1.color=auxEspelhoRabo1;
			        
					float auxColisaoRabo2=invisibSpriteRabo2.color.a+2*delayExec;
			        Color  auxEspelhoRabo2=invisibSpriteRabo2.color;
			        auxEspelhoRabo2.a=auxColisaoRabo2;
			        invisibSpriteRabo2.color=auxEspelhoRabo2;
				}
			}
		}else{
			if(invisibSprite.color.a <= 0)
			{
				invisibilidade=true;
				barraVida.SetActive(false);
				colisor.enabled=false;
			}else{
				float auxColisao=invisibSprite.color.a-2*delayExec;
				Color auxEspelho=invisibSprite.color;
				auxEspelho.a=auxColisao;
				invisibSprite.color=auxEspelho;
				
				float auxColisaoRabo1=invisibSpriteRabo1.color.a-2*delayExec;
				Color  auxEspelhoRabo1=invisibSpriteRabo1.color;
				auxEspelhoRabo1.a=auxColisaoRabo1;
				invisibSpriteRabo1.color=auxEspelhoRabo1;
				
				float auxColisaoRabo2=invisibSpriteRabo2.color.a-2*delayExec;
				Color  auxEspelhoRabo2=invisibSpriteRabo2.color;
				auxEspelhoRabo2.a=auxColisaoRabo2;
				invisibSpriteRabo2.color=auxEspelhoRabo2;
			}
		}
	}
	
	/// <summary>
	/// Spawns the heal effect on every shot, but adds 3 per quantidade only below 50 health and
	/// caps the result at 50. With quantidade 2, health 47 becomes 53 and is cut to 50.
	/// </summary>
	public virtual void  Curar (){
		Instantiate(partCura,transform.position,transform.rotation);
		if(vida<50)
		{
			vida+=3*quantidade;
			if(vida>50)
			{
				vida=50;
			}
		}
	}
 
	public virtual void  Main (){
}
}
