using UnityEngine;

/// <summary>
/// Same behaviour as Nave11IA but with a 1 s normal shot interval and a 9 s special cooldown.
/// </summary>
[System.Serializable]
public class Nave12IA : MonoBehaviour {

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
		// The bar is a separate object, so it is moved every tick in BarraDeVida and destroyed by
		// hand on death and when swallowed.
		barraVida = (GameObject)Instantiate (barraVidaObj, transform.position, Quaternion.identity);
		barra = (GameObject)Instantiate (barraObj, transform.position, Quaternion.identity);
		barra.transform.SetParent (barraVida.transform);
		// vidaScript must be set in the Inspector beforehand.
		vidaScript.barra = barraVida;

		impedidoObj = Instantiate (impedidoObjBase);
		tiro2 = Instantiate (tiro2Obj);
		// The pool is sized by the Inspector array length; an empty array disables normal fire.
		for(int tiroA=0; tiroA < listaTiros.Length; tiroA++){
			listaTiros[tiroA] = Instantiate (tiro);
		}

	}

	 // Update is called once per frame
	public virtual void Update () {
		delayExec += 1*Time.deltaTime;
		// Timers add all the time accumulated in delayExec since the last pass of this gate.
		if(delayExec >= 0.01f){ //O if está aqui para evitar que o Update execute tantas vezes, ajudando na otimização do código
				Tempo ();
				BarraDeVida ();
				if (ativo == true) {
					cano = canoObj.transform;
					RaioVisao ();
					// Health is only checked while active, so an inactive ship at zero health is
					// not destroyed until activation.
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
		if (delay >= 1 && preparando == false) {
			if(silenciado == false){
				// On the first firing call ultimoInativo is still null because the scan comes
				// after, so no shot is fired and delay still resets.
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


		// A charge starts after about 9 s of non-preparing time; normal fire pauses while it
		// lasts.
		if (cooldown >= 9 && preparando == false) {
				preparando = true;
				cooldown = 0;
			}

			//partícula de quando estiver preprarando
		if (preparando == true){
			// Jumping delayEspecial to 1 spawns the particle once and leaves about 1.5 s until the
			// 2.5 threshold.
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
			if(preparada == true){
				// A silenced ship still spends its charge.
				if(silenciado == false){
					tiro2.transform.position = cano.transform.position;
					tiro2.transform.rotation = cano.transform.rotation;
					tiro2.SetActive (true);

				}
			preparada = false;
			delayEspecial = 0;
			}
	}


	public virtual void Tempo(){
		// Both sides of the condition are identical, so this is simply "not preparing".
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
			if(tempoSilence >= 3){
				silenciado = false;
				tempoSilence = 0;
			}
		}
			
		if(sendoSugado == true){
			// Shrinks 1 unit per second per axis, then destroys ship and bar with no death
			// particle.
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
			// The 2 s fallback only applies when the ray hits nothing at all.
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
		// Matched by instance name, so only clones named exactly like this count, and the barrier
		// does not block them.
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
			// A destroyed target compares as false in Unity, so a new enemy is searched each tick
			// while rotating.
			alvo = GameObject.FindWithTag ("Inimigo");
		}
	}

	public virtual void BarraDeVida(){
		// The first call only records vidaMax from the starting vida; the bar scale updates from
		// the second call on.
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
