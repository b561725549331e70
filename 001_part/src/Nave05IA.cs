using UnityEngine;

// Permite a classe ser configurada no inspector
[System.Serializable]
public class Nave05IA : MonoBehaviour {
	/// <summary>
	/// Public fields are the Inspector surface; vida, veloRot and the bar objects are overwritten
	/// in Start, so Inspector values for them do not survive.
	/// </summary>
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	public GameObject barra;
	public HP vidaScript;
	public GameObject tiro;
	public float delay;
	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	public float veloRot;
	public int vida;
	public GameObject part;
	public bool ativo;
	public float tempoAtivar;
	public bool silenciado;
	public GameObject impedidoObjBase;
	public GameObject impedidoObj;
	public float tempoSilence;
	public GameObject barreira;
	public bool sendoSugado;
	public float delayExec;
	// Sistema de pool
	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;

	void Start() {
		veloRot = 200;
		// Must be set before the first BarraDeVida call, because that call copies vida into
		// vidaMax.
		vida = 50;
		// Insere a Barra de Vida na Nave corrigindo a posição e colocando a barra de vida dentro da hierarquia da Nave
		barraVida = Instantiate(barraVidaObj, transform.position, Quaternion.identity);
		barra = Instantiate(barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent(barraVida.transform);
		// vidaScript has to be assigned in the Inspector before Start runs, or this line throws.
		vidaScript.barra = barraVida; // Insere o gameObject da barra de vida no HP que ajusta o valor da barra
		impedidoObj = Instantiate(impedidoObjBase);

		for (int i = 0; i < listaTiros.Length; i++) {
			listaTiros [i] = Instantiate (tiro);
		}
	}


	void Update() {
		delayExec += 1 * Time.deltaTime;
		// The logic runs only once at least 0.01 s has built up since the last pass, and delayExec
		// restarts from zero after each pass.
		if(delayExec >= 0.01f) {
			Tempo();
			BarraDeVida();
			// Expões a Nave do jogador para o inimigo capturar o tiro
			if (ativo) {
				// cano is refreshed here only once the ship is active, so before that the
				// Inspector value of cano is what Tempo aims with.
				cano = canoObj.transform.transform;
				RaioVisao();
				// Death is checked only while active, so a ship can sit at vida <= 0 during the
				// spin-up phase without being destroyed.
				if(vida <= 0) {
					// Apaga a barra de vida
					Destroy (barraVida);
					Instantiate (part, transform.position, Quaternion.identity);
					Destroy(gameObject);
				}
			}
			delayExec = 0;
		}
	}

	// Método de Tiro
	public void Atirar() {
		// Nave05 waits 0.2 s between shots, and delay starts at 0, so the first sighting waits
		// that long. Delay resets even when silenced or with no free shot, so a skipped shot is
		// lost, not queued.
		if(delay >= 0.2f) {
			if (!silenciado && ultimoInativo != null && ultimoInativo.activeSelf == false) {
				ultimoInativo.transform.position = cano.transform.position;
				ultimoInativo.transform.rotation = cano.transform.rotation;
				ultimoInativo.SetActive (true);
			}
			delay = 0;
		}
		// The pool is scanned after the firing attempt. ultimoInativo ends as the last inactive
		// shot in array order, or keeps its old value if all are active. On the first call it is
		// still null, so no shot leaves on the first eligible pass.
		for (int i = 0; i < listaTiros.Length; i++) {	// Sistema de rotação da bateria de tiro
			if (listaTiros [i].activeSelf == false) {
				ultimoInativo = listaTiros [i];
			}
		}
	}

	// Método de Tempo
	public void Tempo() {
		delay += 1 * delayExec;
		tempoAtivar += 1 * delayExec;
		// Efeito do sistema Silenciador
		if (silenciado) {
			tempoSilence += 1 * delayExec;
			// Silence lasts 3 s of time counted here, then the counter restarts for the next hit.
			if (tempoSilence >= 3) {
				silenciado = false;
				tempoSilence = 0;
			}
		}
		// Funcionalidade do Buraco Negro
		if (sendoSugado) {
			if (transform.localScale.x > 0) {
				// Shrinks by 1 unit/s on all axes, so a scale 1 ship is gone after about 1 s.
				// sendoSugado is never cleared, so the pull cannot be escaped.
				transform.localScale -= new Vector3 (1 * delayExec, 1 * delayExec, 1 * delayExec);
			} else {
				Destroy (barraVida);
				Destroy (gameObject);
			}
		}
		// Controle de tipo "mira" desenvolvido para não deixar a nave disparar até encontrar a nave do jogador ou a sua velocidade de rotação resetar 
		if (!ativo) {
			// Spins at 500 deg/s while searching, faster than the 200 deg/s of Desviar.
			transform.Rotate (0, 0, 500 * delayExec);
			hit = Physics2D.Raycast (cano.position, cano.right, 100);
			// Verifica se teve hit no RayCast
			if (hit.collider != null) {
				if (hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss") {
					ativo = true;
				}
				// Caso o RayCast não tenha acertado a Nave, conta 2 segundos pelo tempoAtivar, caso não alcançe ativa do mesmo jeito
			} else if (tempoAtivar >= 2f) {
				
				ativo = true;
			}
		}
	}

	// Método de OnTriggerEnter2D
	public void OnTriggerEnter2D(Collider2D coll) {
		// Verifica se o escudo está ativado, caso sim a nave não perde vida
		if (!barreira.activeSelf) {
			// Verificação de tipo de tiro para calcular dano
			if (coll.gameObject.tag == "Tiro1") {
				vida -= 1;
			}
			if (coll.gameObject.tag == "Tiro2") {
				vida -= 1;
			}
			// Only starts a silence when none is running and the marker object is idle, so
			// repeated hits do not extend it.
			if (coll.gameObject.tag == "Tiro3" && !impedidoObj.activeSelf && !silenciado) {
				silenciado = true;
				impedidoObj.transform.position = transform.position;
				impedidoObj.transform.rotation = Quaternion.identity;
				impedidoObj.SetActive (true);
			}
			if (coll.gameObject.tag == "Tiro4") {
				vida -= 2;
			}
			if (coll.gameObject.tag == "Tiro7") {
				vida -= 3;
			}
			if (coll.gameObject.tag == "Tiro8") {
				vida -= 5;
			}
			if (coll.gameObject.tag == "Tiro10") {
				vida -= 3;
			}
		}
		// Esse tipo de tiro não pode receber essa verificação dentro do bloco acima por algum motivo, se colocar ele não funciona
		if (coll.gameObject.name == "Tiro12(Clone)" || coll.gameObject.name == "Tiro13(Clone)" || coll.gameObject.name == "Tiro14(Clone)") {
			vida -= 3;
		}
		// Verificação de tiro em área
		if (coll.gameObject.tag == "TiroEmArea") {
			vida -= 3;
		}
		if (coll.gameObject.tag == "TiroEmArea2") {
			vida -= 5;
		}
		// Verificação de dano de explosão
		if (coll.gameObject.tag == "DanoExplosaoInimigo") {
			vida -= 20;
		}
		if (coll.gameObject.tag == "DanoExplosaoNave10") {
			vida -= 50;
		}
		if (coll.gameObject.tag == "TiroElite2") {
			// The shield is switched on here and never off in this class.
			barreira.SetActive (true);
		}
		if (coll.gameObject.tag == "BuracoNegro") {
			sendoSugado = true;
		}
	}

	// Método de Raio Visão
	public void RaioVisao() {
		// Raio de visão da Nave IA caso a vítima entre a nave atira
		hit = Physics2D.Raycast (cano.position, cano.right, 100);
		if (hit.collider != null) {
			if (hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss") {
				alvo = hit.collider.gameObject;
				Atirar ();
			} else {
				Desviar ();
			}
		} else {
			Desviar ();
		}
	}

	// Método de Para o Raio Visão funcionar é necessário que a nave esteja se rotacionando   
	public void Desviar() {
		// Rotacionando no Z
		transform.Rotate (0, 0, veloRot * delayExec);
		// Procura pela Nave do Jogador, caso não ache ela não vai querer parar a rotação
		if (!alvo) {
			// Unity's overloaded null test also treats a destroyed target as missing, so a new
			// search happens after it dies.
			alvo = GameObject.FindWithTag ("Inimigo");
		}
	}

	// Método da Barra de Vida
	public void BarraDeVida() {
		// The first pass only records the maximum. Example: vida 35 of vidaMax 50 gives a bar x
		// scale of 0.7.
		if (vidaMax == 0) {
			vidaMax = vida;
		} else {
			vidaAtu = vida;
			barra.transform.localScale = new Vector3 (vidaAtu / vidaMax, 1, 1);
			// Keeps the bar floating above and to the left of the ship, since it is not parented
			// to it.
			barraVida.transform.position = transform.position + new Vector3 (-0.25f, 0.5f);
		}
	}
}
