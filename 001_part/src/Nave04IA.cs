/*
 * Drives a stationary shield unit with 50 hit points that never fires. It spins until its barrel
 * ray finds an Inimigo or Boss, or 2 s pass. Once active, seeing a target raises barreira and
 * restarts tempoBarr. Desviar waits 1 s on that timer before turning again, and lowers the barrier
 * only when no alvo is held. Update runs each step on an accumulated timestep and calls Tempo,
 * BarraDeVida and RaioVisao, in that order.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Nave04IA : MonoBehaviour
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
	public GameObject barreira;
	[SerializeField]
	public float tempoBarr;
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
	public bool sendoSugado;
	[SerializeField]
	public float delayExec;
	public Nave04IA()
	{
	}

	public virtual void Start()
	{
		this.veloRot = 200;
		this.vida = 50;
		this.barraVida = (GameObject)UnityEngine.Object.Instantiate(this.barraVidaObj, base.transform.position, Quaternion.identity);
		this.barra = (GameObject)UnityEngine.Object.Instantiate(this.barraObj, base.transform.position, Quaternion.identity);
		this.barra.transform.SetParent(this.barraVida.transform);
		this.vidaScript.barra = this.barraVida;
	}

	public virtual void Update()
	{
		this.delayExec += 1 * Time.deltaTime;
		if (this.delayExec >= 0.01f)
		{
			this.Tempo();
			this.BarraDeVida();
			if (this.ativo)
			{
				// While inactive, Tempo casts its ray from the serialized cano reference, because
				// that reference is refreshed here only after activation.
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

	public virtual void Tempo()
	{
		this.tempoBarr += 1 * this.delayExec;
		this.tempoAtivar += 1 * this.delayExec;
		if (this.sendoSugado == true)
		{
			if (base.transform.localScale.x > 0)
				base.transform.localScale = base.transform.localScale - new Vector3(1 * this.delayExec, 1 * this.delayExec, 1 * this.delayExec);
			else
			{
				UnityEngine.Object.Destroy(this.barraVida);
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		// After 2 s it activates only on a step whose ray hits nothing.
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
	/// There is no barrier gate here, so barreira does not protect this ship from any of these
	/// hits.
	/// </summary>
	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Tiro1")
			--this.vida;
		if (coll.gameObject.tag == "Tiro2")
			--this.vida;
		if (coll.gameObject.tag == "Tiro4")
			this.vida -= 2;
		if (coll.gameObject.tag == "Tiro7")
			this.vida -= 3;
		if (coll.gameObject.tag == "Tiro8")
			this.vida -= 5;
		if (coll.gameObject.tag == "Tiro10")
			this.vida -= 3;
		if (coll.gameObject.tag == "TiroEmArea")
			this.vida -= 3;
		if (coll.gameObject.tag == "TiroEmArea2")
			this.vida -= 5;
		if (coll.gameObject.tag == "DanoExplosaoInimigo")
			this.vida -= 20;
		if (coll.gameObject.tag == "DanoExplosaoNave10")
			this.vida -= 50;
		if (coll.gameObject.tag != "BuracoNegro")
			return;
		this.sendoSugado = true;
	}

	/// <summary>
	/// Each step that sees an Inimigo or Boss restarts tempoBarr. While the target stays in view,
	/// the barrier stays up and Desviar never runs.
	/// </summary>
	public virtual void RaioVisao()
	{
		this.hit = Physics2D.Raycast(this.cano.position, this.cano.right, 100);
		if (this.hit.collider != null)
		{
			if (this.hit.collider.gameObject.tag == "Inimigo" || this.hit.collider.gameObject.tag == "Boss")
			{
				this.alvo = this.hit.collider.gameObject;
				if (this.barreira != null)
					this.barreira.SetActive(true);
				this.tempoBarr = 0;
			}
			else
				this.Desviar();
		}
		else
			this.Desviar();
	}

	/// <summary>
	/// Holds still until 1 s has passed since the last sighting, then turns at 200 deg/s. The
	/// barrier is lowered only once alvo is missing or destroyed; a still-existing alvo keeps it
	/// raised while the unit turns.
	/// </summary>
	public virtual void Desviar()
	{
		if (this.tempoBarr < 1)
			return;
		base.transform.Rotate(0, 0, this.veloRot * this.delayExec);
		if (this.alvo)
			return;
		if (this.barreira != null)
			this.barreira.SetActive(false);
		this.alvo = GameObject.FindWithTag("Inimigo");
	}

	/// <summary>
	/// The first call records vidaMax. Later calls scale the fill by vida over vidaMax and keep the
	/// bar 0.25 to the left of the ship and 0.5 above it.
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
