/*
 * These components drive 2D enemy ships, allied ships and their shots. Each ship's Update first
 * advances its timers in Tempo; once active it moves along its local right axis, raycasts from a
 * barrel in RaioVisao, and either fires with Atirar or turns with Desviar. Before activation a
 * ship spins in place and raycasts until it sees a target tag, or until two seconds pass with the
 * ray hitting nothing. Shots move by accumulated time and deactivate themselves after a lifetime
 * or on hitting tagged colliders. Destroyed enemies add money to the InterfaceScript found on
 * "CameraPrincipal".
 */
using UnityEngine;
/// <summary>
/// Enemy that shoots objects tagged "Aeronave", or else flies toward a "Planeta" and stops within 2
/// units to shoot it. silenciado blocks firing and confuso swaps its ship target tag to "Inimigo",
/// each for 3 seconds.
/// </summary>
[System.Serializable]
	
public class Inimigo01Exp : MonoBehaviour {
	public GameObject tiro;
	public float delay;
	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	/// <summary>
	/// Tempo, RaioVisao and Update share hit. Update's planet-firing branch reads the hit left by
	/// the previous frame's scan, before RaioVisao overwrites it.
	/// </summary>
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
	/// <summary>
	/// Only PlanetaAlvo refreshes this, so it keeps its last value while the ray sees something
	/// else.
	/// </summary>
	public float distPlaneta;
	public InterfaceScript interfaceScript; 
	
	public bool silenciado;
	public float tempoSilenciado;
	public bool confuso;
	public float tempoConfuso;
	
	public virtual void Start () {
		velocidade = 1;
		veloRot = 50;
		vida = 5;
		// If no object named "CameraPrincipal" exists, Find returns null and this line throws.
		interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent( typeof( InterfaceScript ) );
	}
	
	public virtual void Update () {
		Tempo();
		// Until Tempo sets ativo, nothing below runs, so an inactive ship neither moves, scans nor
		// dies, even with vida at 0.
		if(ativo == true){
		// Once RaioVisao sets alvoPlaneta, only seeing an "Aeronave" clears it again. Until then
		// the ship flies at speed 1 while farther than 2 units, then halts and fires while the
		// last ray still hits the planet.
		if(alvoPlaneta == false){
		transform.Translate(velocidade * Time.deltaTime, 0,0);
		}
		else if(distPlaneta > 2){
		velocidade = 1;
		transform.Translate(velocidade * Time.deltaTime, 0,0);
		}
		else if(hit.collider != null){
		if(hit.collider.gameObject.tag == "Planeta"){
		Atirar();
		}
		}
		// Tempo reads cano during the inactive phase, before this line ever runs, so cano must
		// already hold a Transform by then.
		cano = canoObj.transform;
		RaioVisao();
		// Death is checked after moving and scanning, so a ship at 0 vida still acts for that
		// frame before awarding 10 and being replaced by the part effect.
		if(vida <= 0){
			interfaceScript.dinheiroAtual += 10;
			Instantiate(part, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		}
	}
	
	public virtual void Atirar () {
		// delay resets only when a shot fires, so at most one shot per second. While silenced,
		// delay keeps growing, and the first frame after silence ends can fire at once.
		if(delay >= 1 && silenciado == false){
			Instantiate(tiro, cano.position, cano.rotation);
			delay = 0;
		}
	}
	
	/// <summary>
	/// All counters add Time.deltaTime, so they are in seconds. For example, silenciado clears
	/// about 3 seconds after it is set, and its counter restarts at 0.
	/// </summary>
	public virtual void Tempo () {
	delay += 1 * Time.deltaTime;
	tempoAtivar += 1 * Time.deltaTime;
	
	if(silenciado == true){
	tempoSilenciado += 1 * Time.deltaTime;
	if(tempoSilenciado >= 3){
	silenciado = false;
	tempoSilenciado = 0;
	}
	}
	if(confuso == true){
	tempoConfuso += 1 * Time.deltaTime;
	if(tempoConfuso >= 3){
	confuso = false;
	tempoConfuso = 0;
	}
	}
		// Spins at 500 degrees per second while casting a 100-unit ray. If the ray hits some other
		// tag, the 2-second timeout is not checked, so the ship keeps spinning.
		if(ativo == false){
		transform.Rotate(0,0,500 * Time.deltaTime);
		hit = Physics2D.Raycast(cano.position, cano.right, 100);
			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Aeronave"){
				ativo = true;
				}
				if(hit.collider.gameObject.tag == "Planeta"){
				ativo = true;
				}
				}
				else{
				if(tempoAtivar >= 2.0f){
				ativo = true;
				}
				}
		}
	}
	
	/// <summary>
	/// Aeronave (or Inimigo when confused) takes priority: the ship fires and leaves planet mode.
	/// On a Planeta hit only the distance is updated. Anything else, or no hit, means a turn.
	/// </summary>
	public virtual void RaioVisao () {
		hit = Physics2D.Raycast(cano.position, cano.right, 100);
		if(hit.collider != null){
		if(confuso == false){
		if(hit.collider.gameObject.tag == "Aeronave"){
		alvo = hit.collider.gameObject;
		Atirar();
		alvoPlaneta = false;
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else if(hit.collider.gameObject.tag == "Planeta"){
		alvo = hit.collider.gameObject;
		PlanetaAlvo();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else{
		Desviar();
		}
		}
		//Confuso true
		else if(hit.collider.gameObject.tag == "Inimigo"){
		alvo = hit.collider.gameObject;
		Atirar();
		alvoPlaneta = false;
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else if(hit.collider.gameObject.tag == "Planeta"){
		alvo = hit.collider.gameObject;
		PlanetaAlvo();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else{
		Desviar();
		}
		}
		else{
		Desviar();
		}
	}
	/// <summary>
	/// Turns at veloRot degrees per second. alvo != true uses Unity's object-to-bool conversion, so
	/// it is true for a null or destroyed alvo, which then falls back to the first found "Planeta".
	/// </summary>
	public virtual void Desviar () {
		transform.Rotate(0,0,veloRot * Time.deltaTime);
		if(velocidade < 0.5f){
		velocidade += 0.1f * Time.deltaTime;
		}
		if(alvo != true){
		alvo = GameObject.FindWithTag("Planeta");
		}
		
	}
	/// <summary>
	/// Center-to-center distance: a ship at (0,0) with the planet at (3,4) gives 5, so Update keeps
	/// flying. At 2 or less it stops.
	/// </summary>
	public virtual void PlanetaAlvo () {
	alvoPlaneta = true;
	posiInim = transform.position;
	posiPlanet = alvo.transform.position;
	distPlaneta = Vector2.Distance(posiInim, posiPlanet);
	}
	public virtual void Main () {
	}
}
/// <summary>
/// Three-barrel enemy. It aims with cano2's ray and fires from all three barrels. When the ray
/// misses, it steers relative to a remembered "Aeronave" in naveObj, and it targets planets only
/// while no ship is remembered.
/// </summary>
[System.Serializable]
	
public class Inimigo02Exp : MonoBehaviour {
	public GameObject tiro;
	public float delay;
	public float delayGiro;
	public GameObject cano1Obj;
	public GameObject cano2Obj;
	public GameObject cano3Obj;
	public Transform cano1;
	public Transform cano2;
	public Transform cano3;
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
	public float tempoConfuso;
	
	public virtual void Start () {
		velocidade = 1;
		veloRot = 25;
		vida = 10;
		interfaceScript = (InterfaceScript)GameObject.Find("CameraPrincipal").GetComponent( typeof( InterfaceScript ) );
	}
	
	public virtual void Update () {
		Tempo();
		if(ativo == true){
		if(alvoPlaneta == false){
		transform.Translate(velocidade * Time.deltaTime, 0,0);
		}
		else if(distPlaneta > 2){
		velocidade = 1;
		transform.Translate(velocidade * Time.deltaTime, 0,0);
		}
		else if(hit.collider != null){
		if(hit.collider.gameObject.tag == "Planeta"){
		Atirar();
		}
		}
		cano1 = cano1Obj.transform;
		cano2 = cano2Obj.transform;
		cano3 = cano3Obj.transform;
		RaioVisao();
		if(vida <= 0){
			interfaceScript.dinheiroAtual += 20;
			Instantiate(part, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		// With no live naveObj, the turn timer stays at 0 and another Aeronave is looked up, which
		// may return null. Otherwise, since && binds tighter than ||, veloRot is forced to 500
		// while delayGiro is in [0,2), (5,7), (10,12) or (17,19).
		if(naveObj != true){
		delayGiro = 0;
		naveObj = GameObject.FindWithTag("Aeronave");
		}
		else{
		if(delayGiro < 2 || delayGiro > 5 && delayGiro < 7){
		veloRot = 500;
		}
		if(delayGiro > 10 && delayGiro < 12 || delayGiro > 17 && delayGiro < 19){
		veloRot = 500;
		}
		}
		}
	}
	
	public virtual void Atirar () {
		// Cooldown is 0.3 seconds per three-shot volley. Each volley also restarts delayGiro,
		// which resets the turn windows in Update and Desviar.
		if(delay >= 0.3f && silenciado == false){
			Instantiate(tiro, cano1.position, cano1.rotation);
			Instantiate(tiro, cano2.position, cano2.rotation);
			Instantiate(tiro, cano3.position, cano3.rotation);
			delay = 0;
			delayGiro = 0;
		}
	}
	
	public virtual void Tempo () {
	delay += 1 * Time.deltaTime;
	delayGiro += 1 * Time.deltaTime;
	tempoAtivar += 1 * Time.deltaTime;
	
	if(silenciado == true){
	tempoSilenciado += 1 * Time.deltaTime;
	if(tempoSilenciado >= 3){
	silenciado = false;
	tempoSilenciado = 0;
	}
	}
	if(confuso == true){
	tempoConfuso += 1 * Time.deltaTime;
	if(tempoConfuso >= 3){
	confuso = false;
	tempoConfuso = 0;
	}
	}
		if(ativo == false){
		transform.Rotate(0,0,500 * Time.deltaTime);
		// Both the activation and scanning rays come from cano2.
		hit = Physics2D.Raycast(cano2.position, cano2.right, 100);
			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Aeronave"){
				ativo = true;
				}
				if(hit.collider.gameObject.tag == "Planeta"){
				ativo = true;
				}
				}
				else{
				if(tempoAtivar >= 2.0f){
				ativo = true;
				}
				}
		}
	}
	
	/// <summary>
	/// On seeing a ship it remembers it in naveObj, so later misses steer toward it, and sets
	/// veloRot to 200.
	/// </summary>
	public virtual void RaioVisao () {
		hit = Physics2D.Raycast(cano2.position, cano2.right, 100);
		if(hit.collider != null){
		if(confuso == false){
		if(hit.collider.gameObject.tag == "Aeronave"){
		alvo = hit.collider.gameObject;
		naveObj = hit.collider.gameObject;
		veloRot = 200;
		Atirar();
		alvoPlaneta = false;
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else if(hit.collider.gameObject.tag == "Planeta"){
		// naveObj == false is true for a null or destroyed reference, so the planet counts only
		// when no ship is remembered. Otherwise the enemy keeps turning after the ship.
		if(naveObj == false){
		alvo = hit.collider.gameObject;
		veloRot = 200;
		PlanetaAlvo();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else{
		Desviar();
		}
		}
		else{
		Desviar();
		}
		}
		//Confuso true
		else if(hit.collider.gameObject.tag == "Inimigo"){
		alvo = hit.collider.gameObject;
		naveObj = hit.collider.gameObject;
		veloRot = 200;
		Atirar();
		alvoPlaneta = false;
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else if(hit.collider.gameObject.tag == "Planeta"){
		if(naveObj == false){
		alvo = hit.collider.gameObject;
		veloRot = 200;
		PlanetaAlvo();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else{
		Desviar();
		}
		}
		else{
		Desviar();
		}
		}
		else{
		Desviar();
		}
	}
	/// <summary>
	/// Within 5 seconds of the last volley, turn direction depends on which quadrant naveObj is in;
	/// after that it turns positively at half speed. For example, at veloRot 200 with the ship
	/// above and to the right: +200 degrees per second at delayGiro 3, +100 at delayGiro 6.
	/// </summary>
	public virtual void Desviar () {
		if(naveObj == true){
		if(naveObj.transform.position.y > transform.position.y){
		if(delayGiro < 5){
		if(naveObj.transform.position.x > transform.position.x){
		transform.Rotate(0,0,veloRot * Time.deltaTime);
		}
		else{
		transform.Rotate(0,0,-veloRot * Time.deltaTime);
		}
		}
		else{
		transform.Rotate(0,0,veloRot / 2 * Time.deltaTime);
		}
		}
		else{
		if(delayGiro < 5){
		if(naveObj.transform.position.x > transform.position.x){
		transform.Rotate(0,0,-veloRot * Time.deltaTime);
		}
		else{
		transform.Rotate(0,0,veloRot * Time.deltaTime);
		}
		}
		else{
		transform.Rotate(0,0,veloRot / 2 * Time.deltaTime);
		}
		}
		}
		else{
		transform.Rotate(0,0,veloRot * Time.deltaTime);
		}
		
		if(velocidade < 0.5f){
		velocidade += 0.1f * Time.deltaTime;
		}
		// With a live alvo and veloRot below 1000, turn speed grows 250 per second. It drops back
		// to 25 once 2 seconds pass without a volley. From 200, one second of searching reaches
		// 450.
		if(alvo == true){
		if(veloRot < 1000){
		if(delay >= 2.0f){
		veloRot = 25;
		}
		else{
		veloRot += 250 * Time.deltaTime;
		}
		}
		}
		if(alvo != true){
		alvo = GameObject.FindWithTag("Planeta");
		}
		
	}
	public virtual void PlanetaAlvo () {
	alvoPlaneta = true;
	posiInim = transform.position;
	posiPlanet = alvo.transform.position;
	distPlaneta = Vector2.Distance(posiInim, posiPlanet);
	}
	public virtual void Main () {
	}
}
/// <summary>
/// Allied ship that hunts "Inimigo" and "Boss" and fires every 0.2 seconds. It awards no money on
/// death. sendoSugado shrinks it until it is destroyed.
/// </summary>
[System.Serializable]
	
public class Nave01Exp : MonoBehaviour {
	public GameObject tiro;
	public float delay;
	public GameObject canoObj;
	public Transform cano;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	public float velocidade;
	public float veloRot;
	public int vida;
	public GameObject part;
	public GameObject part2;
	public bool ativo;
	public float tempoAtivar;
	public float morrer;
	public bool silenciado;
	public float tempoSilence;
	public BuffProtecao buffScript;
	public GameObject barreira;
	public bool sendoSugado;

	
	public virtual void Start () {
		velocidade = 1;
		veloRot = 50;
		vida = 5;
	}
	
	public virtual void Update () {
		Tempo();
		if(ativo == true){
		transform.Translate(velocidade * Time.deltaTime, 0,0);
		cano = canoObj.transform;
		RaioVisao();
		if(vida <= 0){
			Instantiate(part, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		}
	}
	
	public virtual void Atirar () {
		// delay resets even when silenced, so shots skipped during silence are not saved up for
		// later.
		if(delay >= 0.2f){
			if(silenciado == false){
			Instantiate(tiro, cano.position, cano.rotation);
			}
			delay = 0;
		}
	}
	
	public virtual void Tempo () {
	delay += 1 * Time.deltaTime;
	tempoAtivar += 1 * Time.deltaTime;
	morrer += 1 * Time.deltaTime;
	if(silenciado == true){
	tempoSilence += 1 * Time.deltaTime;
	if(tempoSilence >= 3){
	silenciado = false;
	tempoSilence = 0;
	}
	}
	
	// Runs every frame, active or not. Every axis shrinks by 1 per second, so a scale-1 ship is
	// destroyed after about a second. Only the x scale is checked.
	if(sendoSugado == true){
	if(transform.localScale.x > 0){
	transform.localScale = transform.localScale - new Vector3(1 * Time.deltaTime, 1 * Time.deltaTime, 1 * Time.deltaTime);
	}
	else{
	Destroy (gameObject);
	}
	}
		// Same activation as the enemies, but it triggers on "Inimigo" or "Boss".
		if(ativo == false){
		transform.Rotate(0,0,500 * Time.deltaTime);
		hit = Physics2D.Raycast(cano.position, cano.right, 100);
			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Inimigo"){
				ativo = true;
				}
				if(hit.collider.gameObject.tag == "Boss"){
				ativo = true;
				}
				}
				else{
				if(tempoAtivar >= 2.0f){
				ativo = true;
				}
				}
		}
	}
	
	/// <summary>
	/// Seeing a target resets veloRot to 50, so the next search turn starts slowly.
	/// </summary>
	public virtual void RaioVisao () {
		hit = Physics2D.Raycast(cano.position, cano.right, 100);
		if(hit.collider != null){
		if(hit.collider.gameObject.tag == "Inimigo"){
		alvo = hit.collider.gameObject;
		veloRot = 50;
		Atirar();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else if(hit.collider.gameObject.tag == "Boss"){
		alvo = hit.collider.gameObject;
		veloRot = 50;
		Atirar();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else{
		Desviar();
		}
		}
		else{
		Desviar();
		}
	}
	/// <summary>
	/// Speed rises toward 1.5 at 0.2 per second. With a known alvo, turn speed grows 250 per second
	/// toward 500: starting from 50, it passes 500 after about 1.8 seconds. A missing alvo falls
	/// back to the first "Inimigo" found.
	/// </summary>
	public virtual void Desviar () {
		transform.Rotate(0,0,veloRot * Time.deltaTime);
		if(velocidade < 1.5f){
		velocidade += 0.2f * Time.deltaTime;
		}
		if(alvo == true){
		if(veloRot < 500){
		veloRot += 250 * Time.deltaTime;
		}
		}
		if(alvo != true){
		alvo = GameObject.FindWithTag("Inimigo");
		}
		
	}
	public virtual void Main () {
	}
}
/// <summary>
/// Twin-gun version of Nave01Exp: canoCentro aims and activates, while cano1 and cano2 fire a pair
/// every 0.2 seconds.
/// </summary>
[System.Serializable]
	
public class Nave02Exp : MonoBehaviour {
	public GameObject tiro;
	public float delay;
	public GameObject cano1Obj;
	public GameObject cano2Obj;
	public GameObject canoCObj;
	public Transform cano1;
	public Transform cano2;
	public Transform canoCentro;
	public Rigidbody2D rgb;
	public RaycastHit2D hit;
	public GameObject alvo;
	public float velocidade;
	public float veloRot;
	public int vida;
	public GameObject part;
	public GameObject part2;
	public bool ativo;
	public float tempoAtivar;
	public float morrer;
	public bool silenciado;
	public float tempoSilence;
	public BuffProtecao buffScript;
	public GameObject barreira;
	public bool sendoSugado;
	
	public virtual void Start () {
		velocidade = 1;
		veloRot = 50;
		vida = 10;
	}
	
	public virtual void Update () {
		Tempo();
		if(ativo == true){
		transform.Translate(velocidade * Time.deltaTime, 0,0);
		cano1 = cano1Obj.transform;
		cano2 = cano2Obj.transform;
		canoCentro = canoCObj.transform;
		RaioVisao();
		if(vida <= 0){
			Instantiate(part, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
		}
	}
	
	public virtual void Atirar () {
		if(delay >= 0.2f){
			if(silenciado == false){
			Instantiate(tiro, cano1.position, cano1.rotation);
			Instantiate(tiro, cano2.position, cano2.rotation);
			}
			delay = 0;
		}
	}
	
	public virtual void Tempo () {
	delay += 1 * Time.deltaTime;
	tempoAtivar += 1 * Time.deltaTime;
	morrer += 1 * Time.deltaTime;
	
	if(silenciado == true){
	tempoSilence += 1 * Time.deltaTime;
	if(tempoSilence >= 3){
	silenciado = false;
	tempoSilence = 0;
	}
	}
	if(sendoSugado == true){
	if(transform.localScale.x > 0){
	transform.localScale = transform.localScale - new Vector3(1 * Time.deltaTime, 1 * Time.deltaTime, 1 * Time.deltaTime);
	}
	else{
	Destroy (gameObject);
	}
	}
		if(ativo == false){
		transform.Rotate(0,0,500 * Time.deltaTime);
		// canoCentro is read here before Update first assigns it, so it needs a value while
		// inactive.
		hit = Physics2D.Raycast(canoCentro.position, canoCentro.right, 100);
			if(hit.collider != null){
				if(hit.collider.gameObject.tag == "Inimigo"){
				ativo = true;
				}
				if(hit.collider.gameObject.tag == "Boss"){
				ativo = true;
				}
				}
				else{
				if(tempoAtivar >= 2.0f){
				ativo = true;
				}
				}
		}
	}
	
	public virtual void RaioVisao () {
		hit = Physics2D.Raycast(canoCentro.position, canoCentro.right, 100);
		if(hit.collider != null){
		if(hit.collider.gameObject.tag == "Inimigo"){
		alvo = hit.collider.gameObject;
		veloRot = 50;
		Atirar();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else if(hit.collider.gameObject.tag == "Boss"){
		alvo = hit.collider.gameObject;
		veloRot = 50;
		Atirar();
		if(velocidade > 1){
		velocidade -= 0.1f * Time.deltaTime;
		}
		}
		else{
		Desviar();
		}
		}
		else{
		Desviar();
		}
	}
	public virtual void Desviar () {
		transform.Rotate(0,0,veloRot * Time.deltaTime);
		if(velocidade < 1.5f){
		velocidade += 0.2f * Time.deltaTime;
		}
		if(alvo == true){
		if(veloRot < 500){
		veloRot += 250 * Time.deltaTime;
		}
		}
		if(alvo != true){
		alvo = GameObject.FindWithTag("Inimigo");
		}
		
	}
	public virtual void Main () {
	}
}
/// <summary>
/// Moves along local x at about 7 units per second and deactivates itself after 2 seconds.
/// </summary>
[System.Serializable]
	
public class CuraInimigo15 : MonoBehaviour {
	public float vida;
	public float delayExec;
	
	public virtual void Start () {
	}
	public virtual void Update () {
	Tempo();
	// It moves only on frames where the accumulator reaches 0.01, and each step uses all the
	// time accumulated.
	delayExec += 1 * Time.deltaTime;
	if(delayExec >= 0.01f){
	transform.Translate(7 * delayExec, 0,0);
	delayExec = 0;
	}
	}
	/// <summary>
	/// vida is a lifetime counter. It resets before deactivation, so a re-enabled object gets a
	/// full 2 seconds again.
	/// </summary>
	public virtual void Tempo () {
	vida += 1 * Time.deltaTime;
	if(vida >= 2){
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	public virtual void Main () {
	}
}
/// <summary>
/// Shot with a 1.5-second lifetime. It stops on Aeronave, Inimigo, Boss, Planeta and
/// BarreiraInimiga, spawning part. BarreiraInimiga2 only spawns the effect, and the shot continues.
/// </summary>
[System.Serializable]
	
public class Tiro01 : MonoBehaviour {
	public float vida;
	public float delay;
	public GameObject part;
	public float delayExec;
	public virtual void Start () {
	}
	public virtual void Update () {
	Tempo();
	delayExec += 1 * Time.deltaTime;
	// At 60 fps each frame adds about 0.0167, which passes 0.01, so it moves every frame at 10
	// units per second. Above 100 fps it moves every few frames by the time accumulated.
	if(delayExec >= 0.01f){
	transform.Translate(10 * delayExec, 0,0);
	delayExec = 0;
	}
	}
	public virtual void Tempo () {
	vida += 1 * Time.deltaTime;
	delay += 1 * Time.deltaTime;
	if(vida >= 1.5f){
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	/// <summary>
	/// Re-enabling restarts delay, so every hit below is ignored for the first 0.02 seconds after
	/// the shot appears.
	/// </summary>
	public virtual void OnEnable () {
	delay = 0;
	}
	public virtual void OnTriggerEnter2D (Collider2D coll) {
	if(coll.gameObject.tag == "Aeronave"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	if(coll.gameObject.tag == "Inimigo"){
	// An Inimigo named exactly "Inimigo7Mini(Clone)" does not stop the shot.
	if(delay >= 0.02f && coll.gameObject.name != "Inimigo7Mini(Clone)"){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	if(coll.gameObject.tag == "Boss"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	if(coll.gameObject.tag == "Planeta"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
		if(coll.gameObject.tag == "BarreiraInimiga"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
		// The effect spawns on each entry, but vida and the active state are left alone, so the
		// shot passes through.
		if(coll.gameObject.tag == "BarreiraInimiga2"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	}
	}
	}
	public virtual void Main () {
	}
}
/// <summary>
/// Same movement and lifetime as Tiro01, but it stops on Barreira instead of BarreiraInimiga. It
/// passes through Barreira2 and BarreiraInimiga2, leaving an effect.
/// </summary>
[System.Serializable]
	
public class Tiro02 : MonoBehaviour {
	public float vida;
	public float delay;
	public GameObject part;
	public float delayExec;
	public virtual void Start () {
	}
	public virtual void Update () {
	Tempo();
	delayExec += 1 * Time.deltaTime;
	if(delayExec >= 0.01f){
	transform.Translate(10 * delayExec, 0,0);
	delayExec = 0;
	}
	}
	public virtual void Tempo () {
	vida += 1 * Time.deltaTime;
	delay += 1 * Time.deltaTime;
	if(vida >= 1.5f){
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	/// <summary>
	/// Restarting delay here gives each reuse the same 0.02-second window in which collisions are
	/// ignored.
	/// </summary>
	public virtual void OnEnable () {
	delay = 0;
	}
	/// <summary>
	/// The tag checks are independent ifs, but a collider has one tag, so at most one branch runs
	/// per entry.
	/// </summary>
	public virtual void OnTriggerEnter2D (Collider2D coll) {
	if(coll.gameObject.tag == "Aeronave"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	if(coll.gameObject.tag == "Inimigo"){
	if(delay >= 0.02f && coll.gameObject.name != "Inimigo7Mini(Clone)"){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
			if(coll.gameObject.tag == "Barreira"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
			if(coll.gameObject.tag == "Barreira2"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	}
	}
		if(coll.gameObject.tag == "BarreiraInimiga2"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);	
	}
	}
	if(coll.gameObject.tag == "Planeta"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	if(coll.gameObject.tag == "Boss"){
	if(delay >= 0.02f){
	Instantiate(part, transform.position, transform.rotation);
	vida = 0;
	gameObject.SetActive(false);
	}
	}
	}
	public virtual void Main () {
	}
}
