/*
 * Drives a ship that spins in place until its centre ray finds an Inimigo or Boss, or 2 s pass,
 * and then flies forward. While a target is in its ray it fires twin shots; otherwise it turns to
 * search. Update runs each step on an accumulated timestep and calls Tempo, BarraDeVida and, once
 * active, RaioVisao, which chooses between Atirar and Desviar. Shots come from a pool built in
 * Start and are handed out through ultimoInativo. Trigger hits lower vida, silence firing or start
 * a BuracoNegro shrink, and the ship is removed 5 s after spawning.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Nave02IA : MonoBehaviour
{
	[SerializeField]
	public GameObject barraVidaObj;
	[SerializeField]
	public GameObject barraObj;
	[SerializeField]
	public GameObject barraVida;
	[SerializeField]
	public float vidaMax;
	[SerializeField]
	public float vidaAtu;
	[SerializeField]
	public GameObject barra;
	[SerializeField]
	public HP vidaScript;
	[SerializeField]
	public GameObject tiro;
	[SerializeField]
	public float delay;
	[SerializeField]
	public GameObject cano1Obj;
	[SerializeField]
	public GameObject cano2Obj;
	[SerializeField]
	public GameObject canoCObj;
	[SerializeField]
	public Transform cano1;
	[SerializeField]
	public Transform cano2;
	[SerializeField]
	public Transform canoCentro;
	[SerializeField]
	public Rigidbody2D rgb;
	[SerializeField]
	public RaycastHit2D hit;
	[SerializeField]
	public GameObject alvo;
	[SerializeField]
	public float velocidade;
	[SerializeField]
	public float veloRot;
	[SerializeField]
	public int vida;
	[SerializeField]
	public GameObject part;
	[SerializeField]
	public GameObject part2;
	[SerializeField]
	public bool ativo;
	[SerializeField]
	public float tempoAtivar;
	[SerializeField]
	public float morrer;
	[SerializeField]
	public bool silenciado;
	[SerializeField]
	public GameObject impedidoObjBase;
	[SerializeField]
	public GameObject impedidoObj;
	[SerializeField]
	public float tempoSilence;
	[SerializeField]
	public GameObject barreira;
	[SerializeField]
	public bool sendoSugado;
	[SerializeField]
	public float delayExec;
	[SerializeField]
	public GameObject[] listaTiros;
	[SerializeField]
	public int qntidTiros;
	[SerializeField]
	public GameObject ultimoInativo;
	public Nave02IA()
	{
	}

	/// <summary>
	/// Sets speed 1, turn rate 50 and 10 hit points, replacing any inspector values. The fill bar
	/// is parented under the bar root, so destroying barraVida later also removes the fill. One
	/// silence marker and one pooled shot per listaTiros slot are created here and reused
	/// afterwards.
	/// </summary>
	public virtual void Start()
	{
		this.velocidade = 1;
		this.veloRot = 50;
		this.vida = 10;
		this.barraVida = (GameObject)UnityEngine.Object.Instantiate(this.barraVidaObj, base.transform.position, Quaternion.identity);
		this.barra = (GameObject)UnityEngine.Object.Instantiate(this.barraObj, base.transform.position, Quaternion.identity);
		this.barra.transform.SetParent(this.barraVida.transform);
		this.vidaScript.barra = this.barraVida;
		this.impedidoObj = UnityEngine.Object.Instantiate<GameObject>(this.impedidoObjBase);
		for (int i = 0; i < this.listaTiros.Length; i++)
		{
			this.listaTiros[i] = UnityEngine.Object.Instantiate<GameObject>(this.tiro);
		}
	}

	public virtual void Update()
	{
		// Frame time builds up in delayExec, and a step runs only once at least 0.01 s has
		// gathered; every timer and movement below is scaled by that amount. At 200 fps a step
		// runs every second frame with a timestep of 0.01.
		this.delayExec += 1 * Time.deltaTime;
		if (this.delayExec >= 0.01f)
		{
			this.Tempo();
			this.BarraDeVida();
			if (this.ativo)
			{
				base.transform.Translate(this.velocidade * this.delayExec, 0, 0);
				this.cano1 = this.cano1Obj.transform;
				this.cano2 = this.cano2Obj.transform;
				this.canoCentro = this.canoCObj.transform;
				this.RaioVisao();
				// Death from damage is checked only while active.
				if (this.vida <= 0)
				{
					UnityEngine.Object.Destroy(this.barraVida);
					UnityEngine.Object.Instantiate(this.part, base.transform.position, Quaternion.identity);
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
			this.delayExec = 0;
		}
	}

	/// <summary>
	/// Fires at most once per 0.2 s of delay. The first shot leaves from cano1. The scan then takes
	/// the highest-index inactive shot, which cannot be the one just activated, for cano2. While
	/// silenced the delay is still reset, so the cooldown is used up without firing.
	/// </summary>
	public virtual void Atirar()
	{
		if (this.delay >= 0.2)
		{
			if (this.silenciado == false && this.ultimoInativo != null && this.ultimoInativo.activeSelf == false)
			{
				this.ultimoInativo.transform.position = ((Component) this.cano1).transform.position;
				this.ultimoInativo.transform.rotation = ((Component) this.cano1).transform.rotation;
				this.ultimoInativo.SetActive(true);
				for (int index = 0; index < this.listaTiros.Length; ++index)
				{
					if (!this.listaTiros[index].activeSelf)
					{
						this.ultimoInativo = this.listaTiros[index];
						if (index == this.listaTiros.Length)
							index = 0;
					}
				}
				this.ultimoInativo.transform.position = ((Component) this.cano2).transform.position;
				this.ultimoInativo.transform.rotation = ((Component) this.cano2).transform.rotation;
				this.ultimoInativo.SetActive(true);
			}
			this.delay = 0;
		}
		// Each call rescans the pool so that the next volley has a shot ready; with slots 0 and 3
		// inactive, ultimoInativo ends on 3.
		for (int index = 0; index < this.listaTiros.Length; ++index)
		{
			if (!this.listaTiros[index].activeSelf)
			{
				this.ultimoInativo = this.listaTiros[index];
				if (index == this.listaTiros.Length)
					index = 0;
			}
		}
	}

	public virtual void Tempo()
	{
		this.delay += 1 * this.delayExec;
		this.tempoAtivar += 1 * this.delayExec;
		this.morrer += 1 * this.delayExec;
		if (this.silenciado == true)
		{
			this.tempoSilence += 1 * this.delayExec;
			if (this.tempoSilence >= 3)
			{
				this.silenciado = false;
				this.tempoSilence = 0;
			}
		}
		if (this.sendoSugado == true)
		{
			// Shrinks by 1 per second on every axis, so a ship at scale 1 is destroyed after about
			// 1 s, without spawning a particle effect.
			if (base.transform.localScale.x > 0)
				base.transform.localScale = base.transform.localScale - new Vector3(1 * this.delayExec, 1 * this.delayExec, 1 * this.delayExec);
			else
			{
				UnityEngine.Object.Destroy(this.barraVida);
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		if (this.morrer >= 5)
		{
			UnityEngine.Object.Destroy(this.barraVida);
			UnityEngine.Object.Instantiate(this.part2, base.transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(base.gameObject);
		}
		// The ship spins at 500 deg/s. After 2 s it activates only on a step whose ray hits
		// nothing, so a ray resting on some other collider keeps it spinning.
		if (this.ativo == false)
		{
			base.transform.Rotate(0, 0, 500 * this.delayExec);
			this.hit = Physics2D.Raycast(this.canoCentro.position, this.canoCentro.right, 100);
			if (this.hit.collider != null)
			{
				if (this.hit.collider.gameObject.tag == "Inimigo" || this.hit.collider.gameObject.tag == "Boss")
					this.ativo = true;
			}
			else if (this.tempoAtivar >= 2.0)
				this.ativo = true;
		}
	}

	/// <summary>
	/// While barreira is active the Tiro1 to Tiro10 tags are ignored, including the Tiro3 silence,
	/// but the named Tiro12 to Tiro14 clones, area shots and explosions still do damage. Tiro3
	/// silences only when the ship is not already silenced and the marker is hidden.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		if (!this.barreira.activeSelf)
		{
			if (coll.gameObject.tag == "Tiro1")
				--this.vida;
			if (coll.gameObject.tag == "Tiro2")
				--this.vida;
			if (coll.gameObject.tag == "Tiro3" && !this.impedidoObj.activeSelf && !this.silenciado)
			{
				this.silenciado = true;
				this.impedidoObj.transform.position = base.transform.position;
				this.impedidoObj.transform.rotation = Quaternion.identity;
				this.impedidoObj.SetActive(true);
			}
			if (coll.gameObject.tag == "Tiro4")
				this.vida -= 2;
			if (coll.gameObject.tag == "Tiro7")
				this.vida -= 3;
			if (coll.gameObject.tag == "Tiro8")
				this.vida -= 5;
			if (coll.gameObject.tag == "Tiro10")
				this.vida -= 3;
		}
		if (coll.gameObject.name == "Tiro12(Clone)" || coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)")
			this.vida -= 3;
		if (coll.gameObject.tag == "TiroEmArea")
			this.vida -= 3;
		if (coll.gameObject.tag == "TiroEmArea2")
			this.vida -= 5;
		if (coll.gameObject.tag == "DanoExplosaoInimigo")
			this.vida -= 20;
		if (coll.gameObject.tag == "DanoExplosaoNave10")
			this.vida -= 50;
		if (coll.gameObject.tag == "TiroElite2")
			this.barreira.SetActive(true);
		if (coll.gameObject.tag != "BuracoNegro")
			return;
		this.sendoSugado = true;
	}

	public virtual void RaioVisao()
	{
		this.hit = Physics2D.Raycast(this.canoCentro.position, this.canoCentro.right, 100);
		if (this.hit.collider != null)
		{
			if (this.hit.collider.gameObject.tag == "Inimigo" || this.hit.collider.gameObject.tag == "Boss")
			{
				this.alvo = this.hit.collider.gameObject;
				this.veloRot = 50;
				this.Atirar();
				if (this.velocidade <= 1)
					return;
				this.velocidade -= 0.1f * this.delayExec;
			}
			else
				this.Desviar();
		}
		else
			this.Desviar();
	}

	/// <summary>
	/// Speeds up by 0.2 per second while below 1.5. While alvo is set, the turn rate ramps by 250
	/// per second up to 500; after 1 s of searching it is 300 deg/s, until RaioVisao resets it to
	/// 50.
	/// </summary>
	public virtual void Desviar()
	{
		base.transform.Rotate(0, 0, this.veloRot * this.delayExec);
		if (this.velocidade < 1.5)
			this.velocidade += 0.2f * this.delayExec;
		if (this.alvo && this.veloRot < 500)
			this.veloRot += 250f * this.delayExec;
		if (this.alvo != null)
			return;
		this.alvo = GameObject.FindWithTag("Inimigo");
	}

	/// <summary>
	/// The first call only records vidaMax, which is 10 after Start. Later calls scale the fill's x
	/// by the share of vida left, so vida 4 gives 0.4.
	/// </summary>
	public virtual void BarraDeVida()
	{
		if (this.vidaMax == 0.0)
		{
			this.vidaMax = this.vida;
		}
		else
		{
			this.vidaAtu = this.vida;
			this.barra.transform.localScale = new Vector3(this.vidaAtu / this.vidaMax, 1, 1);
			this.barraVida.transform.position = base.transform.position + (Vector3) new Vector2(-0.25f, 0.5f);
		}
	}
}
