using UnityEngine;

/// <summary>
/// Turret ship that spins until it sees an enemy, fires pooled normal shots every 0.5 s and a
/// charged special shot after about 19 s of cooldown.
/// </summary>
[System.Serializable]
public class Nave11IA : MonoBehaviour {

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
	public GameObject tiro2Obj;
	public GameObject tiro2;
	public float delay;
	public float delayEspecial;
	public float cooldown;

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
	//particula e definir se tiver pronto para disparar o especial
	public GameObject partPreTiro;
	public bool preparando;
	public bool preparada;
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

	public GameObject[] listaTiros;
	public int qntidTiros;
	public GameObject ultimoInativo;


	// Use this for initialization
	public virtual void Start () {
		veloRot = 200;
		vida = 100;
		// The bar is spawned as a separate object, not a child, so it has to be moved every tick
		// in BarraDeVida and destroyed by hand on death.
		barraVida = (GameObject)Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
		// vidaScript must be assigned in the Inspector; it is not looked up here.
		vidaScript.barra = barraVida;

		impedidoObj = Instantiate (impedidoObjBase);
		tiro2 = Instantiate (tiro2Obj);
		// Pool size comes from the array length set in the Inspector; qntidTiros is not used to
		// size it. An empty array means the normal shot never fires.
		for(int tiroA=0; tiroA < listaTiros.Length; tiroA++){
			listaTiros[tiroA] = Instantiate (tiro);
		}

	}

	 // Update is called once per frame
	public virtual void Update () {
		delayExec += 1*Time.deltaTime;
		// delayExec accumulates deltaTime and the timers, shrink and turns below use the
		// accumulated delayExec, so skipped frames are kept and they follow real time.
		if(delayExec >= 0.01f){ //O if está aqui para evitar que o Update execute tantas vezes, ajudando na otimização do código
				Tempo ();
				BarraDeVida ();
				if (ativo == true) {
					cano = canoObj.transform;
					RaioVisao ();
					// Death is only checked while active, so an inactive ship keeps living at zero
					// or below until it activates.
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
		//delay do tiro normal
		if (delay >= 0.5f && preparando == false) {
			if(silenciado == false){
				// ultimoInativo is filled by the scan below, so on the first firing call it is
				// still null and no shot leaves. delay is reset anyway.
				if(ultimoInativo != null){ //se o ultimo inativo não for nulo (vazio)
				if(ultimoInativo.activeSelf == false){//se o ultimo tiroinativo estiver inativo
					//esta função irá reutilizar os tiros que já foram desativados, evitando assim o spam de tiros (cada tiro desses irá reseta seus atributos como posição angulo, evitando de nascer bugado)
					ultimoInativo.transform.position = cano.transform.position; //a posição do ultimo inativo será a mesma do cano
					ultimoInativo.transform.rotation = cano.transform.rotation; //e com o mesmo angulo, que as vezes poder estar zerado após ser desativado, e sem isso a nave só nasceria olhando para frente
					ultimoInativo.SetActive(true);//ativar esse tiro inativo (definindo como ativo)
					}
				}
			}
			delay = 0;
		}
		//Esse for apenas verifica se há algum tiro inativo na lista, caso encontre ele nomeia com o seo último tiro, ai no tiro de cima ele faz a reutilização de tal
		for(int tiroA=0; tiroA < listaTiros.Length; tiroA++){
			if(listaTiros[tiroA].activeSelf == false){
				ultimoInativo = listaTiros[tiroA];
				}
		}


		// Cooldown only grows while not preparing, so 19 s here means roughly 19 s of
		// non-preparing time before a charge starts.
		if (cooldown >= 19 && preparando == false) {
				preparando = true;
				cooldown = 0;
			}

			//partícula de quando estiver preprarando
		if (preparando == true){
			// Setting delayEspecial to 1 makes the particle spawn once per charge and means the
			// charge finishes after about 1.5 s more of preparing, since the threshold is 2.5.
			if(delayEspecial < 1){
			Instantiate(partPreTiro,transform.position, transform.rotation);
			delayEspecial = 1;
			}
		}
			if(preparando == true){
				if(delayEspecial >= 2.5f){
					preparada = true;
					preparando = false;
				}
			}
			// When silenced the charge is still consumed: the flags and timer reset without
			// firing.
			if(preparada == true){
				if(silenciado == false){
					// The single tiro2 instance is reused. If it is still active, it is
					// repositioned mid-flight rather than duplicated.
					tiro2.transform.position = cano.transform.position;
					tiro2.transform.rotation = cano.transform.rotation;
					tiro2.SetActive (true);

				}
			preparada = false;
			delayEspecial = 0;
			}
	}


	public virtual void Tempo(){
		// Normal and special timers are exclusive: while preparing only delayEspecial advances, so
		// normal fire is frozen during a charge.
		if (preparando == false || (preparando == false)) {
			cooldown = cooldown+(1*delayExec);
			delay = delay+(1*delayExec);
		} else {
			delayEspecial = delayEspecial+(1*delayExec);
		}
		tempoAtivar = tempoAtivar+(1*delayExec);

		//tempo para ter a silence
		if(silenciado == true){
			tempoSilence = tempoSilence+(1*delayExec);
			// A silence lasts 3 s of accumulated Tempo time, after which the next Tiro3 hit can
			// silence again.
			if(tempoSilence >= 3){
				silenciado = false;
				tempoSilence = 0;
			}
		}
			
		if(sendoSugado == true){
			if(transform.localScale.x > 0){
				// Shrinks 1 unit per second on every axis. From scale 1 that is about one second
				// before the ship and its bar are destroyed, with no death particle.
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
			// If the ray hits something that is not an enemy, the 2 s fallback does not apply, so
			// activation waits until the ray hits nothing or hits an enemy.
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
				// The silence effect object is shared per ship and ignored while it is still
				// visible, so overlapping Tiro3 hits do not restart the timer.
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
		// These checks sit outside the barrier test, so named clones, area shots and explosions
		// still hurt while the barrier is up.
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
			alvo = GameObject.FindWithTag ("Inimigo");
		}
	}

	public virtual void BarraDeVida(){
		// vidaMax latches the first value of vida seen; the bar only starts updating on the next
		// tick. Example: vida 100, later 40, gives an x scale of 0.4.
		if(vidaMax == 0){
			vidaMax = vida; //vida maxima recebe vida inserida
		} else{
			vidaAtu = vida; //vida inserida é recebida pela variavél vida atual
			// vida can drop below zero before the death check, so the scale can go negative for a
			// tick.
			barra.transform.localScale = new Vector3(vidaAtu / vidaMax, 1, 1); //o tamanho da barra de vida é definido por vida atual e máxima
			//posição da barra é definida juntamente com a nave e um pouco colocada acima dela
			barraVida.transform.position = transform.position + new Vector3 (-0.25f, 0.5f);

		}
	}
	public virtual void Main () {
	}

}
