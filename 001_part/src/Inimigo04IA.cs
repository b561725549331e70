/*
 * Drives a shooting enemy that has the same spin-then-activate start and tick gating as the
 * kamikaze type. It hunts ships and fires at them, or holds within 2 units of a planet and fires
 * at it. Shots come from a pooled array listaTiros and a single reusable special shot tiro2, paced
 * by three timers: delay, delayEspecial and delayGiro. Tiro3 hits silence it for 3 s, blocking all
 * firing. Tiro6 hits confuse it for 3 s, and during that time RaioVisao treats objects tagged
 * Inimigo as prey. Tempo advances every timer before movement, and RaioVisao and Desviar steer
 * using naveObj, the remembered ship.
 */
using System;
using UnityEngine;

[Serializable]
public class Inimigo04IA : MonoBehaviour
{
	public GameObject barraVidaObj;

	public GameObject barraObj;

	public GameObject barraVida;

	public float vidaMax;

	public float vidaAtu;

	public GameObject barra;

	public HP vidaScript;

	public GameObject tiro;

	public GameObject ouro;

	public GameObject tiro2Obj;

	public GameObject tiro2;

	public float delay;

	public float delayEspecial;

	public float delayGiro;

	public GameObject canoObj;

	public Transform cano;

	public Rigidbody2D rgb;

	public RaycastHit2D hit;

	public GameObject alvo;

	public float velocidade;

	public float veloRot;

	public int vida;

	public GameObject part;

	public bool ativo;

	public float tempoAtivar;

	public bool alvoPlaneta;

	public Vector2 posiInim;

	public Vector2 posiPlanet;

	public float distPlaneta;

	public bool haNaves;

	public GameObject naveObj;

	public InterfaceScript interfaceScript;

	public bool silenciado;

	public float tempoSilenciado;

	public bool confuso;

	public GameObject confusoObjBase;

	public GameObject confusoObj;

	public GameObject impedidoObjBase;

	public GameObject impedidoObj;

	public float tempoConfuso;

	public float delayExec;

	public GameObject[] listaTiros;

	public int qntidTiros;

	public GameObject ultimoInativo;

	public virtual void Start()
	{
		velocidade = 0.2f;
		veloRot = 25f;
		vida = 10;
		delayEspecial = 10f;
		barraVida = (GameObject)UnityEngine.Object.Instantiate(barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)UnityEngine.Object.Instantiate(barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
		// Hands the bar root to the HP component.
		vidaScript.barra = barraVida;
		interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));
		// The status indicators and the special shot are created once here and then reused by
		// moving them and calling SetActive.
		confusoObj = UnityEngine.Object.Instantiate(confusoObjBase);
		impedidoObj = UnityEngine.Object.Instantiate(impedidoObjBase);
		tiro2 = UnityEngine.Object.Instantiate(tiro2Obj);
		// Fills every slot of the inspector-sized array with its own instance of the shot prefab.
		for (int num = 0; num < listaTiros.Length; num++)
		{
			listaTiros[num] = UnityEngine.Object.Instantiate(tiro);
		}
	}
	public virtual void Update()
	{
		delayExec += 1f * Time.deltaTime;
		if (!(delayExec < 0.01f))
		{
			Tempo();
			BarraDeVida();
			if (ativo)
			{
				if (!alvoPlaneta)
				{
					transform.Translate(velocidade * delayExec, 0f, 0f);
				}
				else if (!(distPlaneta <= 2f))
				{
					velocidade = 0.2f;
					transform.Translate(velocidade * delayExec, 0f, 0f);
				}
				else if (hit.collider != null)
				{
					if (hit.collider.gameObject.tag == "Planeta")
					{
						Atirar();
					}
				}
				cano = canoObj.transform;
				RaioVisao();
				if (vida <= 0)
				{
					UnityEngine.Object.Instantiate(ouro, transform.position, Quaternion.identity);
					UnityEngine.Object.Destroy(barraVida);
					interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 10;
					UnityEngine.Object.Instantiate(part, transform.position, Quaternion.identity);
					UnityEngine.Object.Destroy(gameObject);
				}
				// When no ship is known, it looks for one each tick and resets delayEspecial: 10
				// when not locked on a planet, so the special fires at the next Atirar, or 5 when
				// on a planet, where delayEspecial stops advancing, so only regular shots can
				// fire.
				if (!naveObj)
				{
					delayGiro = 0f;
					naveObj = GameObject.FindWithTag("Aeronave");
					if (!alvoPlaneta)
					{
						delayEspecial = 10f;
					}
					else
					{
						delayEspecial = 5f;
					}
				}
				else if (delayGiro < 2f || (!(delayGiro <= 5f) && !(delayGiro >= 7f)))
				{
					veloRot = 500f;
				}
			}
			delayExec = 0f;
		}
	}
	public virtual void Atirar()
	{
		// A regular shot needs 0.3 s since the last one, delayEspecial strictly between 0.5 and
		// 6.5, and no silence. After a special shot resets delayEspecial to 0, regular fire
		// resumes at 0.5 s and stops at 6.5 s, and the next special comes at 7 s.
		if (!(delay < 0.3f) && !(delayEspecial <= 0.5f) && !(delayEspecial >= 6.5f) && !silenciado)
		{
			// Fires the slot chosen by a previous call's scan, and only if it is still inactive;
			// on the first call nothing is chosen, so no regular shot leaves.
			if (ultimoInativo != null && !ultimoInativo.activeSelf)
			{
				ultimoInativo.transform.position = cano.transform.position;
				ultimoInativo.transform.rotation = cano.transform.rotation;
				ultimoInativo.SetActive(true);
			}
			delay = 0f;
			delayGiro = 0f;
		}
		// The scan leaves ultimoInativo on the highest-index inactive slot, ready for the next
		// call.
		for (int num = 0; num < listaTiros.Length; num++)
		{
			if (!listaTiros[num].activeSelf)
			{
				ultimoInativo = listaTiros[num];
				if (num == listaTiros.Length)
				{
					num = 0;
				}
			}
		}
		// The single special shot is moved to the barrel and activated, even if it is already
		// flying.
		if (!(delayEspecial < 7f) && !silenciado)
		{
			tiro2.transform.position = cano.transform.position;
			tiro2.transform.rotation = cano.transform.rotation;
			tiro2.SetActive(true);
			delayEspecial = 0f;
			delayGiro = 0f;
		}
	}
	public virtual void Tempo()
	{
		// All timers advance by the time gathered since the last run, not by one frame.
		delay += 1f * delayExec;
		delayGiro += 1f * delayExec;
		tempoAtivar += 1f * delayExec;
		// Silence and confusion each clear themselves after 3 s.
		if (silenciado)
		{
			tempoSilenciado += 1f * delayExec;
			if (!(tempoSilenciado < 3f))
			{
				silenciado = false;
				tempoSilenciado = 0f;
			}
		}
		if (confuso)
		{
			tempoConfuso += 1f * delayExec;
			if (!(tempoConfuso < 3f))
			{
				confuso = false;
				tempoConfuso = 0f;
			}
		}
		// delayEspecial is frozen while locked on a planet.
		if (!alvoPlaneta)
		{
			delayEspecial += 1f * delayExec;
		}
		if (!ativo)
		{
			transform.Rotate(0f, 0f, 500f * delayExec);
			hit = Physics2D.Raycast(cano.position, cano.right, 100f);
			if (hit.collider != null)
			{
				if (hit.collider.gameObject.tag == "Aeronave")
				{
					ativo = true;
				}
				else if (hit.collider.gameObject.tag == "Planeta")
				{
					ativo = true;
				}
			}
			else if (!(tempoAtivar < 2f))
			{
				ativo = true;
			}
		}
	}
	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Tiro1")
		{
			vida -= 1;
		}
		if (coll.gameObject.tag == "Tiro2")
		{
			vida -= 1;
		}
		if (coll.gameObject.tag == "Tiro4")
		{
			vida -= 2;
		}
		if (coll.gameObject.tag == "Tiro7")
		{
			vida -= 3;
		}
		if (coll.gameObject.tag == "TiroEmArea")
		{
			vida -= 3;
		}
		if (coll.gameObject.tag == "TiroEmArea2")
		{
			vida -= 5;
		}
		if (coll.gameObject.tag == "DanoExplosaoNave10")
		{
			vida -= 50;
		}
		// A silence hit counts only if the indicator is inactive and the enemy is not already
		// silenced; it marks the enemy's spot with the indicator.
		if (coll.gameObject.tag == "Tiro3" && !impedidoObj.activeSelf && !silenciado)
		{
			silenciado = true;
			impedidoObj.transform.position = transform.position;
			impedidoObj.transform.rotation = Quaternion.identity;
			impedidoObj.SetActive(true);
		}
		if (coll.gameObject.tag == "Tiro6" && !confusoObj.activeSelf && !confuso)
		{
			confusoObj.transform.position = transform.position;
			confusoObj.transform.rotation = Quaternion.identity;
			confusoObj.SetActive(true);
			confuso = true;
			// Clearing alvo makes the next Desviar fall back to a planet.
			alvo = null;
		}
		if (coll.gameObject.tag == "Tiro9")
		{
			vida -= 5;
		}
		if (coll.gameObject.tag == "TiroElite1")
		{
			vida -= 100;
		}
	}
	public virtual void RaioVisao()
	{
		// While not confused, a ship takes priority: it is locked, fired on, clears alvoPlaneta
		// and lowers speed toward 0.2. A planet is taken only when no ship is remembered. While
		// confused, objects tagged Inimigo take the ship's role.
		hit = Physics2D.Raycast(cano.position, cano.right, 100f);
		if (hit.collider != null)
		{
			if (!confuso)
			{
				if (hit.collider.gameObject.tag == "Aeronave")
				{
					alvo = hit.collider.gameObject;
					naveObj = hit.collider.gameObject;
					veloRot = 200f;
					Atirar();
					alvoPlaneta = false;
					if (!(velocidade <= 0.2f))
					{
						velocidade -= 0.1f * delayExec;
					}
				}
				else if (hit.collider.gameObject.tag == "Planeta")
				{
					if (!naveObj)
					{
						alvo = hit.collider.gameObject;
						veloRot = 200f;
						PlanetaAlvo();
						if (!(velocidade <= 0.2f))
						{
							velocidade -= 0.1f * delayExec;
						}
					}
					else
					{
						Desviar();
					}
				}
				else
				{
					Desviar();
				}
			}
			else if (hit.collider.gameObject.tag == "Inimigo")
			{
				alvo = hit.collider.gameObject;
				naveObj = hit.collider.gameObject;
				veloRot = 200f;
				Atirar();
				alvoPlaneta = false;
				if (!(velocidade <= 0.2f))
				{
					velocidade -= 0.1f * delayExec;
				}
			}
			else if (hit.collider.gameObject.tag == "Planeta")
			{
				if (!naveObj)
				{
					alvo = hit.collider.gameObject;
					veloRot = 200f;
					PlanetaAlvo();
					if (!(velocidade <= 0.2f))
					{
						velocidade -= 0.1f * delayExec;
					}
				}
				else
				{
					Desviar();
				}
			}
			else
			{
				Desviar();
			}
		}
		else
		{
			Desviar();
		}
	}
	public virtual void Desviar()
	{
		// Steers toward the remembered ship by comparing y first, then x, to pick the turn
		// direction. Once delayGiro reaches 5 s it turns one way at half rate.
		if (naveObj)
		{
			if (naveObj.transform.position.y <= transform.position.y)
			{
				if (!(delayGiro >= 5f))
				{
					if (naveObj.transform.position.x <= transform.position.x)
					{
						transform.Rotate(0f, 0f, veloRot * delayExec);
					}
					else
					{
						transform.Rotate(0f, 0f, -veloRot * delayExec);
					}
				}
				else
				{
					transform.Rotate(0f, 0f, veloRot / 2f * delayExec);
				}
			}
			else if (!(delayGiro >= 5f))
			{
				if (naveObj.transform.position.x <= transform.position.x)
				{
					transform.Rotate(0f, 0f, -veloRot * delayExec);
				}
				else
				{
					transform.Rotate(0f, 0f, veloRot * delayExec);
				}
			}
			else
			{
				transform.Rotate(0f, 0f, veloRot / 2f * delayExec);
			}
		}
		else
		{
			transform.Rotate(0f, 0f, veloRot * delayExec);
		}
		if (!(velocidade >= 0.5f))
		{
			velocidade += 0.1f * delayExec;
		}
		// While a target exists, turning speeds up by 250 degrees per second toward 1000 for up to
		// 2 s after a regular shot, then drops back to 25.
		if (alvo && !(veloRot >= 1000f))
		{
			if (!(delay >= 2f))
			{
				veloRot += 250f * delayExec;
			}
			else
			{
				veloRot = 25f;
			}
		}
		if (!alvo)
		{
			// Uses whichever object FindWithTag returns for "Planeta" as the target.
			alvo = GameObject.FindWithTag("Planeta");
		}
	}
	public virtual void PlanetaAlvo()
	{
		alvoPlaneta = true;
		posiInim = transform.position;
		posiPlanet = alvo.transform.position;
		// Only x and y count, because both positions are stored as Vector2.
		distPlaneta = Vector2.Distance(posiInim, posiPlanet);
	}
	public virtual void BarraDeVida()
	{
		// The first call caches the starting vida as the maximum; later calls set the bar's x
		// scale to the current fraction, for example 5 of 10 gives 0.5.
		if (vidaMax == 0f)
		{
			vidaMax = vida;
		}
		else
		{
			vidaAtu = vida;
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1f, 1f);
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-0.25f, 0.5f);
		}
	}
	public virtual void Main()
	{
	}
}
