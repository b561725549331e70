using UnityEngine;

/// <summary>
/// Simplest variant: no pool and no special shot. It spawns a new shot every 5 s while an enemy is
/// in line of sight.
/// </summary>
[System.Serializable]
public class Nave13IA : MonoBehaviour {

	//Barra de Vida
	public GameObject barraVidaObj;
	public GameObject barraObj;
	public GameObject barraVida;
	public float vidaMax;
	public float vidaAtu;
	public GameObject barra;
	public HP vidaScript;

	//Ataques à distância
	public GameObject tiro;
	public float delay;

	//Outros
	//posição de onde o tiro sai
	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	//velocidade da rotação
	public float veloRot;
	//vida da nave
	public int vida;
	//particula quando a nave morre
	public GameObject part;
	//se não estiver ativo ela não irá atirar, apenas se defender sozinha sem atacar
	public bool ativo;
	//tempo que demora a ativar para que chegue mais perto de outras naves para poder atirar ao invés de aguardar até se aproximar
	public float tempoAtivar;

	//se estiver silenciado ele não irá atirar
	public bool silenciado;
	public GameObject impedidoObjBase;
	public GameObject impedidoObj;
	public float tempoSilence;
	//antes de receber dano irá ativar, evitando assim alguns erros (Já que algumas das nave atiram apenas ao detectar que está sendo atingida, se ela receber dano nao conseguirá detectar)
	public GameObject barreira;

	public bool sendoSugado;
	public float delayExec; //fazer com que o Update() não precise estar atualizando toda hora, ajudando no desempenho da nave


	// Use this for initialization
	public virtual void Start () {
		veloRot = 200;
		vida = 100;
		// The bar is not parented to the ship, so it is repositioned every tick and destroyed
		// explicitly.
		barraVida = (GameObject)Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
		// vidaScript is expected from the Inspector.
		vidaScript.barra = barraVida;

		impedidoObj = Instantiate (impedidoObjBase);

	}

	 // Update is called once per frame
	public virtual void Update () {
		delayExec += 1*Time.deltaTime;
		// Timers add the time accumulated since the last pass through this gate.
		if(delayExec >= 0.01f){ //O if está aqui para evitar que o Update execute tantas vezes, ajudando na otimização do código
				Tempo ();
				BarraDeVida ();
				if (ativo == true) {
					cano = canoObj.transform;
					RaioVisao ();
					// The death check only runs while active.
					if (vida <= 0) {
						Destroy (barraVida);
						//Se quiser uma animação es de destroir a barra de vida antes ou apenas destroi-las juntos
						Instantiate (part, transform.position, Quaternion.identity);//efeito de partículas ao ser destruido
						Destroy (this.gameObject);
					}
				}
			delayExec = 0;
		}
	}

	public virtual void Atirar(){
		// Each shot is a fresh Instantiate, not pooled. While silenced the 5 s interval still
		// resets without firing.
		if (delay >= 5) {
			if(silenciado == false){
				Instantiate (tiro, cano.position, cano.rotation);
			}
			delay = 0;
		}
	}

	public virtual void Tempo(){
		// delay grows even while inactive, so the first shot after activation can fire
		// immediately.
		delay = delay+(1*delayExec);
		tempoAtivar = tempoAtivar+(1*delayExec);

		//tempo para ter a silence
		if(silenciado == true){
			tempoSilence = tempoSilence+(1*delayExec);
			if(tempoSilence >= 3){
				silenciado = false;
				tempoSilence = 0;
			}
		}

		if(sendoSugado == true){
			// At 1 unit per second a scale-1 ship disappears after about a second, skipping the
			// death particle.
			if(transform.localScale.x > 0){
				transform.localScale = transform.localScale - new Vector3(1*delayExec, 1*delayExec, 1*delayExec);
			} else {
				Destroy(barraVida);
				Destroy(gameObject);
			}
		}


		if(ativo == false){
			transform.Rotate(0,0,500*delayExec); //rotaciona enquanto estar desativada, o que é legal, pois sempre que ela for ativada ela irá olhar para frente. Assim posso considerer isso como se fô a rotaçãpo resetada
		//detecta para ativar a nave, tempoAtiva é o tempo maximo que ela vai ficar desativada esperando inimigos chegarem perto para ela saber para onde atirar
		//aqui ela soh vahi procurar se tem algum inimigo perto, depois de realizar isso ela apenas começa a treta
		hit = Physics2D.Raycast(cano.position, cano.right, 100);
		//se o raycast achar algum coisa e esse algum for inimigo
		if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss" ){
				//vai ativar ela e ela passará para update ativo
				ativo = true;
				}
		} else{
			// The fallback needs a ray that hits nothing; hitting a non-enemy keeps it waiting.
			if(tempoAtivar >= 2){
				ativo = true;
			}
			//caso o nvai não detecte ela da um jeitinho de ativar sozinha
			}
		}
	}

	//ações quando uma bala entra em contato com a nave
	public virtual void OnTriggerEnter2D(Collider2D coll) {
				//não toma dano quando está com barreira
		if(barreira.activeSelf == false){
			if(coll.gameObject.tag == "Tiro1"){
				vida--;
			}
			if(coll.gameObject.tag == "Tiro2"){
				vida--;
			}
			if(coll.gameObject.tag == "Tiro3"){
				if(impedidoObj.activeSelf == false && silenciado == false){ //caso essa silence esteja sendo usada (evitando spam)
					silenciado = true;
					impedidoObj.transform.position = transform.position;
					impedidoObj.transform.rotation = Quaternion.identity;
					impedidoObj.SetActive(true);
				}
			}
			if(coll.gameObject.tag == "Tiro4"){
				vida -= 2;
			}
			if(coll.gameObject.tag == "Tiro7"){
				vida -= 3;
			}
			if(coll.gameObject.tag == "Tiro8"){
				vida -= 5;
			}
			if(coll.gameObject.tag == "Tiro10"){
				vida -= 3;
			}
		}
		// These and the area and explosion hits ignore the barrier.
		if(coll.gameObject.name == "Tiro12(Clone)" || coll.gameObject.name == "Tiro14(Clone)"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "TiroEmArea"){
			vida -= 3;
		}
		if(coll.gameObject.tag == "TiroEmArea2"){
			vida -= 5;
		}
		if(coll.gameObject.tag == "DanoExplosaoInimigo"){
			vida -= 20;
		}
		if(coll.gameObject.tag == "DanoExplosaoNave10"){
			vida -= 50;
		}
		if(coll.gameObject.tag == "TiroElite2"){
			barreira.SetActive (true);
		}
		if(coll.gameObject.tag == "BuracoNegro"){
			sendoSugado = true;
		}
	}

	//verifica se tem um inimigo vivo, se tiver ele começa a atirar, caso não tenha ele continua procurando rotacionando sobre o proprio eixo
	public virtual void RaioVisao(){
		hit = Physics2D.Raycast(cano.position, cano.right, 100);
		if(hit.collider != null){
			if(hit.collider.gameObject.tag == "Inimigo" || hit.collider.gameObject.tag == "Boss" ){
				alvo = hit.collider.gameObject;
				Atirar();
			}else{
				Desviar ();
			}
		}else{
			Desviar ();
		}
	}

	//Caso não detecte o inimigo ele apenas fica rotacionando sobre o proprio eixo
	public virtual void Desviar(){
		transform.Rotate (0, 0, veloRot * delayExec);
		//confere se o alvo esta morto e caso nao tenha como ele fica procurando outro inimigo vivo
		//isso evita ficar apenas procurando na nave que detectou, mesmo quando nao tenha mais inimigos na cena
		if(!alvo){
			// Only "Inimigo" is searched, never "Boss". alvo is not used for aiming.
			alvo = GameObject.FindWithTag ("Inimigo");
		}
	}


		public virtual void BarraDeVida(){
		// The first call latches vidaMax; later calls scale the bar by vida/vidaMax, so 100 and
		// then 25 gives 0.25.
		if(vidaMax == 0){
			vidaMax = vida; //vida maxima recebe vida inserida
		} else{
			vidaAtu = vida; //vida inserida é recebida pela variavél vida atual
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1); //o tamanho da barra de vida é definido por vida atual e máxima
			//posição da barra é definida juntamente com a nave e um pouco colocada acima dela
			barraVida.transform.position = transform.position + new Vector3 (-0.25f, 0.5f);

		}
	}
	public virtual void Main () {
	}

}
