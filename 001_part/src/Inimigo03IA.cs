/*
 * Drives a kamikaze enemy that spins in place until its forward ray meets a ship or planet, or 2 s
 * pass, then flies along its local x axis. Update runs the logic at most every 0.01 s and calls
 * Tempo, then BarraDeVida, then movement and RaioVisao. RaioVisao stores the ray result in hit,
 * and the next tick's movement code reads it. Once the stored distance to the locked target is 1
 * unit or less and the ray still hits a ship or planet, the enemy explodes, spawns a damage object
 * and destroys itself. Trigger hits lower vida; at zero it pays out and dies.
 */
using System;
using UnityEngine;

[Serializable]
public class Inimigo03IA : MonoBehaviour
{
	public GameObject barraVidaObj;

	public GameObject barraObj;

	public GameObject barraVida;

	public float vidaMax;

	public float vidaAtu;

	public GameObject barra;

	public GameObject explosao;

	public GameObject ouro;

	public GameObject dano;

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

	public Vector2 posiAlvo;

	public float distAlvo;

	public InterfaceScript interfaceScript;

	public float delayExec;

	public virtual void Start()
	{
		velocidade = 0.2f;
		veloRot = 25f;
		vida = 10;
		// The health bar objects are not children of the enemy, so each death path destroys
		// barraVida explicitly; barra goes with it as its child.
		barraVida = (GameObject)UnityEngine.Object.Instantiate(barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)UnityEngine.Object.Instantiate(barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
		// Needs an object named CameraPrincipal holding InterfaceScript, which is where the kill
		// reward is credited.
		interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent(typeof(InterfaceScript));
	}
	public virtual void Update()
	{
		// The body runs only once delayExec reaches 0.01 s, and then the counter resets. Movement
		// and timers inside use the whole delayExec built up since the last run.
		delayExec += 1f * Time.deltaTime;
		if (!(delayExec < 0.01f))
		{
			Tempo();
			BarraDeVida();
			if (ativo)
			{
				// No target locked yet, so it cruises at the speed Desviar has been building up,
				// capped near 0.5.
				if (!alvoPlaneta)
				{
					transform.Translate(velocidade * delayExec, 0f, 0f);
				}
				else if (!(distPlaneta <= 1f))
				{
					velocidade = 0.2f;
					transform.Translate(velocidade * delayExec, 0f, 0f);
				}
				else if (hit.collider != null)
				{
					if (hit.collider.gameObject.tag == "Planeta")
					{
						UnityEngine.Object.Destroy(barraVida);
						UnityEngine.Object.Instantiate(explosao, transform.position, Quaternion.identity);
						UnityEngine.Object.Instantiate(dano, transform.position, Quaternion.identity);
						UnityEngine.Object.Destroy(gameObject);
					}
					else if (hit.collider.gameObject.tag == "Aeronave")
					{
						UnityEngine.Object.Destroy(barraVida);
						UnityEngine.Object.Instantiate(explosao, transform.position, Quaternion.identity);
						UnityEngine.Object.Instantiate(dano, transform.position, Quaternion.identity);
						UnityEngine.Object.Destroy(gameObject);
					}
				}
				// cano is refreshed before the ray is cast along its right vector.
				cano = canoObj.transform;
				RaioVisao();
				if (vida <= 0)
				{
					UnityEngine.Object.Instantiate(ouro, transform.position, Quaternion.identity);
					UnityEngine.Object.Destroy(barraVida);
					// Each kill credits 30 to the interface money.
					interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 30;
					UnityEngine.Object.Instantiate(part, transform.position, Quaternion.identity);
					UnityEngine.Object.Destroy(gameObject);
				}
			}
			delayExec = 0f;
		}
	}
	public virtual void Tempo()
	{
		// Counts up on every tick but is only read while the enemy is inactive.
		tempoAtivar += 1f * delayExec;
		if (!ativo)
		{
			// Spins at 500 degrees per second while searching; at delayExec 0.01 that is 5 degrees
			// per tick.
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
	/// <summary>
	/// Each tag has a fixed damage; tags not listed do nothing, and because an object has one tag,
	/// at most one branch applies per contact.
	/// </summary>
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
		// Casts 100 units along the barrel; ships and planets both go through PlanetaAlvo, so
		// alvoPlaneta becomes true for either kind.
		hit = Physics2D.Raycast(cano.position, cano.right, 100f);
		if (hit.collider != null)
		{
			if (hit.collider.gameObject.tag == "Aeronave")
			{
				alvo = hit.collider.gameObject;
				// veloRot is never set back to 25 here, so after the first sighting the search
				// turn in Desviar stays at 200 degrees per second.
				veloRot = 200f;
				PlanetaAlvo();
			}
			else if (hit.collider.gameObject.tag == "Planeta")
			{
				alvo = hit.collider.gameObject;
				veloRot = 200f;
				PlanetaAlvo();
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
		// Turns at veloRot and raises speed by 0.1 per second until it reaches 0.5.
		transform.Rotate(0f, 0f, veloRot * delayExec);
		if (!(velocidade >= 0.5f))
		{
			velocidade += 0.1f * delayExec;
		}
		if (!alvo)
		{
			// With no target, it falls back to whichever object FindWithTag returns for "Planeta".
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
		// The first call caches the starting vida as the maximum and skips drawing; later calls
		// scale the bar, for example vida 4 of 10 gives x scale 0.4.
		if (vidaMax == 0f)
		{
			vidaMax = vida;
		}
		else
		{
			vidaAtu = vida;
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1f, 1f);
			// Keeps the bar 0.25 left of and 0.5 above the enemy.
			barraVida.transform.position = transform.position + (Vector3)new Vector2(-0.25f, 0.5f);
		}
	}
	public virtual void Main()
	{
	}
}
