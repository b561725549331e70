/*
 * Drives a turret that stays in place and never translates. It spins until its barrel ray finds an
 * Inimigo or Boss, or 2 s pass, and then fires single shots at whatever that ray holds. Otherwise
 * it rotates at a steady rate to search. Update runs each step on an accumulated timestep and
 * calls Tempo, BarraDeVida and, once active, RaioVisao, which chooses between Atirar and Desviar.
 * Shots come from a pool built in Start and are handed out through ultimoInativo. Unlike Nave02IA,
 * it has no lifetime limit.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Nave03IA : MonoBehaviour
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
	public GameObject canoObj;
	[SerializeField]
	public Transform cano;
	[SerializeField]
	public Rigidbody2D rgb;
	[SerializeField]
	public RaycastHit2D hit;
	[SerializeField]
	public GameObject alvo;
	[SerializeField]
	public float veloRot;
	[SerializeField]
	public int vida;
	[SerializeField]
	public GameObject part;
	[SerializeField]
	public bool ativo;
	[SerializeField]
	public float tempoAtivar;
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
	public Nave03IA()
	{
	}

	/// <summary>
	/// Sets a turn rate of 200 deg/s and 50 hit points, replacing any inspector values. It builds
	/// the health bar, one silence marker and one pooled shot per listaTiros slot.
	/// </summary>
	public virtual void Start()
	{
		this.veloRot = 200;
		this.vida = 50;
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
		// A step runs once 0.01 s of frame time has gathered, and that total becomes the timestep.
		// After the step, delayExec is cleared.
		this.delayExec += 1 * Time.deltaTime;
		if (this.delayExec >= 0.01f)
		{
			this.Tempo();
			this.BarraDeVida();
			if (this.ativo)
			{
				// cano is refreshed from canoObj only once active; before that, Tempo casts its
				// ray from the serialized cano reference.
				this.cano = this.canoObj.transform;
				this.RaioVisao();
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
	/// Fires at most once per 1 s of delay. If the ship is silenced or no inactive shot is ready,
	/// delay still resets and the cooldown is used up. The loop runs on every call and leaves
	/// ultimoInativo on the highest-index inactive shot; with slots 1 and 4 inactive, it ends on 4.
	/// </summary>
	public virtual void Atirar()
	{
		if (this.delay >= 1)
		{
			if (this.silenciado == false && this.ultimoInativo != null && this.ultimoInativo.activeSelf == false)
			{
				this.ultimoInativo.transform.position = ((Component) this.cano).transform.position;
				this.ultimoInativo.transform.rotation = ((Component) this.cano).transform.rotation;
				this.ultimoInativo.SetActive(true);
			}
			this.delay = 0;
		}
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
		if (this.silenciado == true)
		{
			// Silence lasts 3 s, then clears and its timer restarts.
			this.tempoSilence += 1 * this.delayExec;
			if (this.tempoSilence >= 3)
			{
				this.silenciado = false;
				this.tempoSilence = 0;
			}
		}
		if (this.sendoSugado == true)
		{
			// A BuracoNegro pull shrinks the ship by 1 per second until its x scale is no longer
			// positive. The ship is then removed with its bar and no particle effect.
			if (base.transform.localScale.x > 0)
				base.transform.localScale = base.transform.localScale - new Vector3(1 * this.delayExec, 1 * this.delayExec, 1 * this.delayExec);
			else
			{
				UnityEngine.Object.Destroy(this.barraVida);
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		// It spins at 500 deg/s while inactive. Seeing an Inimigo or Boss activates it at once.
		// The 2 s fallback applies only on a step whose ray hits nothing.
		if (this.ativo == false)
		{
			base.transform.Rotate(0, 0, 500 * this.delayExec);
			this.hit = Physics2D.Raycast(this.cano.position, this.cano.right, 100);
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
	/// While barreira is active, the Tiro1 to Tiro10 tags and the Tiro3 silence are ignored. Named
	/// clones, area shots and explosions still do damage.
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

	/// <summary>
	/// Fires while an Inimigo or Boss is in the ray; any other hit, or no hit, turns the turret
	/// instead.
	/// </summary>
	public virtual void RaioVisao()
	{
		this.hit = Physics2D.Raycast(this.cano.position, this.cano.right, 100);
		if (this.hit.collider != null)
		{
			if (this.hit.collider.gameObject.tag == "Inimigo" || this.hit.collider.gameObject.tag == "Boss")
			{
				this.alvo = this.hit.collider.gameObject;
				this.Atirar();
			}
			else
				this.Desviar();
		}
		else
			this.Desviar();
	}

	/// <summary>
	/// Rotates at 200 deg/s while searching. An alvo that is missing or has been destroyed is
	/// replaced with any Inimigo-tagged object.
	/// </summary>
	public virtual void Desviar()
	{
		base.transform.Rotate(0, 0, this.veloRot * this.delayExec);
		if (this.alvo != null)
			return;
		this.alvo = GameObject.FindWithTag("Inimigo");
	}

	/// <summary>
	/// The first call records vidaMax (50). Later calls scale the fill by the share of vida left,
	/// so vida 25 gives 0.5.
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
