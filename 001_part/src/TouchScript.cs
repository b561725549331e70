/*
 * Turns touch releases into unit purchases and power-up uses at the touched world point, working
 * through flags, prices and button state held on the shared InterfaceScript. Each frame Update
 * routes input to Touch_InterfaceBasica or Touch_SelecionarEstrategia, depending on which
 * interface mode is on, and then Cooldown advances the timers. A release while a unit or power-up
 * button ID equals 1 sets haObjeto. Touch_AcrescentarObjeto then spawns the object on a later
 * release, once tocouInterfaceCD reaches 0.1 seconds. OnGUI draws six cancel buttons along the
 * bottom that clear every selection through tocouInterface, and shows a two-second warning when
 * money, power-up stock or the elite limit blocks a spawn.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour {
	/// <summary>
	/// Unit prefabs spawned by the botID1, botID2 and botID3 selections; their costs are preco1,
	/// preco2 and preco3 on interfaceScript.
	/// </summary>
	public GameObject prefab1; public GameObject prefab2; public GameObject prefab3;
	/// <summary>
	/// Power-up prefabs, paired with the remaining-use counters below; the counters persist under
	/// PowerUp1 to PowerUp3 and drop by one on each use.
	/// </summary>
	public GameObject power1; public GameObject power2; public GameObject power3;
	public int quantoPoder1, quantoPoder2, quantoPoder3;

	/// <summary>
	/// Set when a selection button has been released; it gates both placement and the growth of
	/// tocouInterfaceCD.
	/// </summary>
	public bool haObjeto;
	/// <summary>
	/// Ray from the main camera through the release point, rebuilt on each accepted release.
	/// </summary>
	private Ray raio;
	/// <summary>
	/// Result of the last GameObject.Find for an elite clone; a non-null result blocks another
	/// purchase of that elite.
	/// </summary>
	public GameObject objetoEmCena;

	public InterfaceScript interfaceScript;
	/// <summary>
	/// tocouInterface is raised by the OnGUI cancel buttons and cleared on the next touch release;
	/// tocouInterfaceCD counts seconds since a selection, so the release that picked a button is
	/// not also taken as a placement.
	/// </summary>
	public bool tocouInterface;
	public float tocouInterfaceCD;
	public GUIStyle tocouInterfaceGUI;
	/// <summary>
	/// Warning flags drawn by OnGUI; tempoDinheiro is the single timer that clears all three after
	/// two seconds.
	/// </summary>
	public bool semPowerUps;
	public bool semDinheiro, jaExisteElite;
	public float tempoDinheiro;
	
	// Use this for initialization
	public virtual void  Start () {
		// Only PowerUp1 is checked as the first-run marker; if it exists but PowerUp2 or PowerUp3
		// does not, GetInt returns 0 for those.
		if(PlayerPrefs.HasKey("PowerUp1")){
			quantoPoder1 = PlayerPrefs.GetInt("PowerUp1");
			quantoPoder2 = PlayerPrefs.GetInt("PowerUp2");
			quantoPoder3 = PlayerPrefs.GetInt("PowerUp3");
		}
		else{
			// On first run every power-up starts with three uses, which are written to PlayerPrefs
			// and then read back into the counters.
			PlayerPrefs.SetInt("PowerUp1", 3);
			PlayerPrefs.SetInt("PowerUp2", 3);
			PlayerPrefs.SetInt("PowerUp3", 3);
			quantoPoder1 = PlayerPrefs.GetInt("PowerUp1");
			quantoPoder2 = PlayerPrefs.GetInt("PowerUp2");
			quantoPoder3 = PlayerPrefs.GetInt("PowerUp3");
		}
	}
	
	// Update is called once per frame
	public virtual void  Update () {
		// Both modes run in the same frame if both flags are set; Cooldown runs last, so timers
		// advance after this frame's input has been checked.
		if(interfaceScript.interfaceBasica)
			this.Touch_InterfaceBasica();
		if(interfaceScript.selecaoEstrategia)
			this.Touch_SelecionarEstrategia();
		this.Cooldown();
	}

	public virtual void  Touch_InterfaceBasica (){
		// If any of the six selection IDs is 1 on a touch release, a placement becomes pending;
		// only the first touch is examined.
		if(interfaceScript.botID1 == 1 && Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				haObjeto = true;
		if(interfaceScript.botID2 == 1 && Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				haObjeto = true;
		if(interfaceScript.botID3 == 1 && Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				haObjeto = true;
		if(interfaceScript.botaoPID1 == 1 && Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				haObjeto = true;
		if(interfaceScript.botaoPID2 == 1 && Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				haObjeto = true;
		if(interfaceScript.botaoPID3 == 1 && Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				haObjeto = true;

		// This is also called in the same frame as the release that set haObjeto, but
		// tocouInterfaceCD is still below 0.1 then, so the spawn waits for a later release.
		if(haObjeto)
			this.Touch_AcrescentarObjeto();

		// A release after pressing a cancel button clears the cancel state and drops any pending
		// placement, and resets the timer so the next selection starts from zero.
		if(tocouInterface && Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				tocouInterface = false;
				tocouInterfaceCD = 0;
				interfaceScript.bloquearInterface = false;
				haObjeto = false;
			}
		}
	}

	public virtual void  Touch_AcrescentarObjeto (){
		if(Input.touchCount > 0)
			if (Input.GetTouch(0).phase == TouchPhase.Ended && !tocouInterface && !(tocouInterfaceCD < 0.1f)) {
				// The spawn point is 10 units along this ray; only its x and y are kept, so the
				// object lands at z = 0 through the Vector2 conversion.
				raio = Camera.main.ScreenPointToRay (Input.GetTouch(0).position);

				// Each selection branch below is checked independently, so if several IDs were 1
				// at once, each would try to spawn from the same ray.
				if(interfaceScript.botID1 == 1){
				// Money is checked first; on failure semDinheiro is set, and botID1 and haObjeto
				// stay set, so a later release tries the purchase again.
				if(interfaceScript.dinheiroAtual >= interfaceScript.preco1){
				// The four elite prefabs are limited to one in the scene at a time, found by
				// looking up a clone by name; each prefab maps to the name in its Find call, e.g.
				// prefabNave10 looks up "Nave11(Clone)".
				if((prefab1 == interfaceScript.infoObjetos.prefabNave10) || (prefab1 == interfaceScript.infoObjetos.prefabNave11) || (prefab1 == interfaceScript.infoObjetos.prefabNave12) || (prefab1 == interfaceScript.infoObjetos.prefabNave13)){
					if(prefab1 == interfaceScript.infoObjetos.prefabNave10)
						objetoEmCena = GameObject.Find("Nave11(Clone)");
					if(prefab1 == interfaceScript.infoObjetos.prefabNave11)
						objetoEmCena = GameObject.Find("Nave12(Clone)");
					if(prefab1 == interfaceScript.infoObjetos.prefabNave12)
						objetoEmCena = GameObject.Find("Nave13(Clone)");
					if(prefab1 == interfaceScript.infoObjetos.prefabNave13)
						objetoEmCena = GameObject.Find("Nave14(Clone)");

					// When no clone is found: pay, spawn, then return button 1 to its off image,
					// clear its ID and unlock the interface, which ends the selection.
					if(objetoEmCena == null){
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual - interfaceScript.preco1;
						Instantiate (prefab1, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
						haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botao1 = interfaceScript.botao1Off;;
						interfaceScript.botID1 = 0; interfaceScript.bloquearInterface = false;
					}
					else{
						// The elite is still in the scene: nothing is charged and the selection
						// stays active while the warning shows.
						jaExisteElite = true;
					}
				}
				else{
					// Non-elite units have no scene limit and are bought directly.
					interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual - interfaceScript.preco1;
					Instantiate (prefab1, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
					haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botao1 = interfaceScript.botao1Off;;
					interfaceScript.botID1 = 0; interfaceScript.bloquearInterface = false;
				}
				}
				else{ semDinheiro = true;}
				}

				// Same purchase rules as button 1, using prefab2, preco2 and the botao2 fields.
				if(interfaceScript.botID2 == 1){
				if(interfaceScript.dinheiroAtual >= interfaceScript.preco2){
					if((prefab2 == interfaceScript.infoObjetos.prefabNave10) || (prefab2 == interfaceScript.infoObjetos.prefabNave11) || (prefab2 == interfaceScript.infoObjetos.prefabNave12) || (prefab2 == interfaceScript.infoObjetos.prefabNave13)){
						if(prefab2 == interfaceScript.infoObjetos.prefabNave10)
							objetoEmCena = GameObject.Find("Nave11(Clone)");
						if(prefab2 == interfaceScript.infoObjetos.prefabNave11)
							objetoEmCena = GameObject.Find("Nave12(Clone)");
						if(prefab2 == interfaceScript.infoObjetos.prefabNave12)
							objetoEmCena = GameObject.Find("Nave13(Clone)");
						if(prefab2 == interfaceScript.infoObjetos.prefabNave13)
							objetoEmCena = GameObject.Find("Nave14(Clone)");

						if(objetoEmCena == null){
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual - interfaceScript.preco2;
							Instantiate (prefab2, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
							haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botao2 = interfaceScript.botao2Off;;
							interfaceScript.botID2 = 0; interfaceScript.bloquearInterface = false;
						}
						else{
							jaExisteElite = true;
						}
					}
					else{
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual - interfaceScript.preco2;
						Instantiate (prefab2, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
						haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botao2 = interfaceScript.botao2Off;;
						interfaceScript.botID2 = 0; interfaceScript.bloquearInterface = false;
					}
				}
				else{ semDinheiro = true;}
				}

				// Same purchase rules again for prefab3, with preco3 and the botao3 fields.
				if(interfaceScript.botID3 == 1){
				if(interfaceScript.dinheiroAtual >= interfaceScript.preco3){
					if((prefab3 == interfaceScript.infoObjetos.prefabNave10) || (prefab3 == interfaceScript.infoObjetos.prefabNave11) || (prefab3 == interfaceScript.infoObjetos.prefabNave12) || (prefab3 == interfaceScript.infoObjetos.prefabNave13)){
						if(prefab3 == interfaceScript.infoObjetos.prefabNave10)
							objetoEmCena = GameObject.Find("Nave11(Clone)");
						if(prefab3 == interfaceScript.infoObjetos.prefabNave11)
							objetoEmCena = GameObject.Find("Nave12(Clone)");
						if(prefab3 == interfaceScript.infoObjetos.prefabNave12)
							objetoEmCena = GameObject.Find("Nave13(Clone)");
						if(prefab3 == interfaceScript.infoObjetos.prefabNave13)
							objetoEmCena = GameObject.Find("Nave14(Clone)");

						if(objetoEmCena == null){
							interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual - interfaceScript.preco3;
							Instantiate (prefab3, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
							haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botao3 = interfaceScript.botao3Off;;
							interfaceScript.botID3 = 0; interfaceScript.bloquearInterface = false;
						}
						else{
							jaExisteElite = true;
						}
					}
					else{
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual - interfaceScript.preco3;
						Instantiate (prefab3, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
						haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botao3 = interfaceScript.botao3Off;;
						interfaceScript.botID3 = 0; interfaceScript.bloquearInterface = false;
					}
				}
				else{ semDinheiro = true;}
				}

				// Power-ups cost no money but use up a stored charge; the new count is saved at
				// once, so the decrease persists even if the session ends right after.
				if(interfaceScript.botaoPID1 == 1){
					if(quantoPoder1 > 0){
						quantoPoder1 = quantoPoder1 - 1;
						PlayerPrefs.SetInt("PowerUp1", quantoPoder1);
						PlayerPrefs.Save();
						Instantiate (power1, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
						haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botaoP1 = interfaceScript.botaoP1Off;;
						interfaceScript.botaoPID1 = 0; interfaceScript.bloquearInterface = false;
					} else{ semPowerUps = true;}
				}
				if(interfaceScript.botaoPID2 == 1){
					if(quantoPoder2 > 0){
						quantoPoder2 = quantoPoder2 - 1;
						PlayerPrefs.SetInt("PowerUp2", quantoPoder2);
						PlayerPrefs.Save();
						Instantiate (power2, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
						haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botaoP2 = interfaceScript.botaoP2Off;;
						interfaceScript.botaoPID2 = 0; interfaceScript.bloquearInterface = false;
					} else{ semPowerUps = true;}
				}
				if(interfaceScript.botaoPID3 == 1){
					if(quantoPoder3 > 0){
						quantoPoder3 = quantoPoder3 - 1;
						PlayerPrefs.SetInt("PowerUp3", quantoPoder3);
						PlayerPrefs.Save();
						// Unlike the other two, the third power-up also adds 100 to dinheiroAtual
						// when used.
						interfaceScript.dinheiroAtual = interfaceScript.dinheiroAtual + 100;
						Instantiate (power3, new Vector2 (raio.GetPoint (10).x, raio.GetPoint (10).y), Quaternion.identity);
						haObjeto = false; tocouInterfaceCD = 0; interfaceScript.botaoP3 = interfaceScript.botaoP3Off;;
						interfaceScript.botaoPID3 = 0; interfaceScript.bloquearInterface = false;
					} else{ semPowerUps = true;}
				}
			}
	}

	public virtual void  Touch_SelecionarEstrategia ()
	{
		// In strategy mode only the cancel release is handled; nothing is placed here and haObjeto
		// is not cleared.
		if(tocouInterface && Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				tocouInterface = false;
				tocouInterfaceCD = 0;
				interfaceScript.bloquearInterface = false;
			}
		}
	}

	public virtual void  Cooldown (){
		// The placement timer runs only while a selection is pending; every spawn and every cancel
		// reset it to 0.
		if(haObjeto)
			tocouInterfaceCD = tocouInterfaceCD + 1*Time.deltaTime;

		if(semDinheiro || jaExisteElite || semPowerUps){
			tempoDinheiro = tempoDinheiro + 1*Time.deltaTime;
			// After two seconds all three warnings clear together, even if one of them was raised
			// later than the others.
			if(tempoDinheiro >= 2){
				tempoDinheiro = 0;
				semDinheiro = false;
				jaExisteElite = false;
				semPowerUps = false;
			}
		}
	}

public virtual void  OnGUI (){
// Depth 1 sets the draw order of these controls relative to other OnGUI scripts.
GUI.depth = 1;
	// The cancel strip exists only while interfaceScript has the interface locked.
	if(interfaceScript.bloquearInterface){
		// Six cancel buttons with the same effect sit at 90% of screen height (h/2 + h/2.5), each
		// w/10 wide and h/14 tall. On a 1000x700 screen the left three start at x 45.5, 187.5 and
		// 327.6, the right three, mirrored by subtracting the width, at 854.5, 712.5 and 572.4,
		// all at y 630. Any of them raises tocouInterface, turns off every unit, power-up and
		// strategy button, hides the ship list and asks interfaceScript to reset its variables.
		if(GUI.Button(new Rect((Screen.width/2)-(Screen.width/2.2f), (Screen.height/2)+(Screen.height/2.5f), Screen.width/10, (Screen.height/14)), "", tocouInterfaceGUI)){
			tocouInterface = true; interfaceScript.botao1 = interfaceScript.botao1Off; interfaceScript.botID1 = 0;
			interfaceScript.botao2 = interfaceScript.botao2Off; interfaceScript.botID2 = 0;
			interfaceScript.botao3 = interfaceScript.botao3Off; interfaceScript.botID3 = 0;
			interfaceScript.botaoP1 = interfaceScript.botaoP1Off; interfaceScript.botaoPID1 = 0;
			interfaceScript.botaoP2 = interfaceScript.botaoP2Off; interfaceScript.botaoPID2 = 0;
			interfaceScript.botaoP3 = interfaceScript.botaoP3Off; interfaceScript.botaoPID3 = 0;
			interfaceScript.mostrarNaves = false;
			interfaceScript.estrBot1 = 0; interfaceScript.estrBot2 = 0; interfaceScript.estrBot3 = 0;
			interfaceScript.estrBot4 = 0; interfaceScript.estrBot5 = 0; interfaceScript.estrBot6 = 0;
			interfaceScript.estrBot7 = 0; interfaceScript.estrBot8 = 0; interfaceScript.estrBot9 = 0;
			interfaceScript.estrBot10 = 0; interfaceScript.estrBot11 = 0; interfaceScript.estrBot12 = 0;
			interfaceScript.estrBot13 = 0; interfaceScript.estrBot14 = 0; interfaceScript.estrBot15 = 0;
			interfaceScript.confirmarDesbloq = false;
			interfaceScript.ResetarVariaveis();
		}

		// Second button from the left, with the same reset as above.
		if(GUI.Button(new Rect((Screen.width/2)-(Screen.width/3.2f), (Screen.height/2)+(Screen.height/2.5f), Screen.width/10, (Screen.height/14)), "", tocouInterfaceGUI)){
			tocouInterface = true; interfaceScript.botao1 = interfaceScript.botao1Off; interfaceScript.botID1 = 0;
			interfaceScript.botao2 = interfaceScript.botao2Off; interfaceScript.botID2 = 0;
			interfaceScript.botao3 = interfaceScript.botao3Off; interfaceScript.botID3 = 0;
			interfaceScript.botaoP1 = interfaceScript.botaoP1Off; interfaceScript.botaoPID1 = 0;
			interfaceScript.botaoP2 = interfaceScript.botaoP2Off; interfaceScript.botaoPID2 = 0;
			interfaceScript.botaoP3 = interfaceScript.botaoP3Off; interfaceScript.botaoPID3 = 0;
			interfaceScript.mostrarNaves = false;
			interfaceScript.estrBot1 = 0; interfaceScript.estrBot2 = 0; interfaceScript.estrBot3 = 0;
			interfaceScript.estrBot4 = 0; interfaceScript.estrBot5 = 0; interfaceScript.estrBot6 = 0;
			interfaceScript.estrBot7 = 0; interfaceScript.estrBot8 = 0; interfaceScript.estrBot9 = 0;
			interfaceScript.estrBot10 = 0; interfaceScript.estrBot11 = 0; interfaceScript.estrBot12 = 0;
			interfaceScript.estrBot13 = 0; interfaceScript.estrBot14 = 0; interfaceScript.estrBot15 = 0;
			interfaceScript.confirmarDesbloq = false;
			interfaceScript.ResetarVariaveis();
		}
		// Third button from the left, nearest the centre.
		if(GUI.Button(new Rect((Screen.width/2)-(Screen.width/5.8f), (Screen.height/2)+(Screen.height/2.5f), Screen.width/10, (Screen.height/14)), "", tocouInterfaceGUI)){
			tocouInterface = true; interfaceScript.botao1 = interfaceScript.botao1Off; interfaceScript.botID1 = 0;
			interfaceScript.botao2 = interfaceScript.botao2Off; interfaceScript.botID2 = 0;
			interfaceScript.botao3 = interfaceScript.botao3Off; interfaceScript.botID3 = 0;
			interfaceScript.botaoP1 = interfaceScript.botaoP1Off; interfaceScript.botaoPID1 = 0;
			interfaceScript.botaoP2 = interfaceScript.botaoP2Off; interfaceScript.botaoPID2 = 0;
			interfaceScript.botaoP3 = interfaceScript.botaoP3Off; interfaceScript.botaoPID3 = 0;
			interfaceScript.mostrarNaves = false;
			interfaceScript.estrBot1 = 0; interfaceScript.estrBot2 = 0; interfaceScript.estrBot3 = 0;
			interfaceScript.estrBot4 = 0; interfaceScript.estrBot5 = 0; interfaceScript.estrBot6 = 0;
			interfaceScript.estrBot7 = 0; interfaceScript.estrBot8 = 0; interfaceScript.estrBot9 = 0;
			interfaceScript.estrBot10 = 0; interfaceScript.estrBot11 = 0; interfaceScript.estrBot12 = 0;
			interfaceScript.estrBot13 = 0; interfaceScript.estrBot14 = 0; interfaceScript.estrBot15 = 0;
			interfaceScript.confirmarDesbloq = false;
			interfaceScript.ResetarVariaveis();
		}

		// First button on the right side, the mirror image of the leftmost one.
		if(GUI.Button(new Rect((Screen.width/2)+(Screen.width/2.2f)-Screen.width/10, (Screen.height/2)+(Screen.height/2.5f), Screen.width/10, (Screen.height/14)), "", tocouInterfaceGUI)){
			tocouInterface = true; interfaceScript.botao1 = interfaceScript.botao1Off; interfaceScript.botID1 = 0;
			interfaceScript.botao2 = interfaceScript.botao2Off; interfaceScript.botID2 = 0;
			interfaceScript.botao3 = interfaceScript.botao3Off; interfaceScript.botID3 = 0;
			interfaceScript.botaoP1 = interfaceScript.botaoP1Off; interfaceScript.botaoPID1 = 0;
			interfaceScript.botaoP2 = interfaceScript.botaoP2Off; interfaceScript.botaoPID2 = 0;
			interfaceScript.botaoP3 = interfaceScript.botaoP3Off; interfaceScript.botaoPID3 = 0;
			interfaceScript.mostrarNaves = false;
			interfaceScript.estrBot1 = 0; interfaceScript.estrBot2 = 0; interfaceScript.estrBot3 = 0;
			interfaceScript.estrBot4 = 0; interfaceScript.estrBot5 = 0; interfaceScript.estrBot6 = 0;
			interfaceScript.estrBot7 = 0; interfaceScript.estrBot8 = 0; interfaceScript.estrBot9 = 0;
			interfaceScript.estrBot10 = 0; interfaceScript.estrBot11 = 0; interfaceScript.estrBot12 = 0;
			interfaceScript.estrBot13 = 0; interfaceScript.estrBot14 = 0; interfaceScript.estrBot15 = 0;
			interfaceScript.confirmarDesbloq = false;
			interfaceScript.ResetarVariaveis();
		}

		// Mirror image of the second button from the left.
		if(GUI.Button(new Rect((Screen.width/2)+(Screen.width/3.2f)-Screen.width/10, (Screen.height/2)+(Screen.height/2.5f), Screen.width/10, (Screen.height/14)), "", tocouInterfaceGUI)){
			tocouInterface = true; interfaceScript.botao1 = interfaceScript.botao1Off; interfaceScript.botID1 = 0;
			interfaceScript.botao2 = interfaceScript.botao2Off; interfaceScript.botID2 = 0;
			interfaceScript.botao3 = interfaceScript.botao3Off; interfaceScript.botID3 = 0;
			interfaceScript.botaoP1 = interfaceScript.botaoP1Off; interfaceScript.botaoPID1 = 0;
			interfaceScript.botaoP2 = interfaceScript.botaoP2Off; interfaceScript.botaoPID2 = 0;
			interfaceScript.botaoP3 = interfaceScript.botaoP3Off; interfaceScript.botaoPID3 = 0;
			interfaceScript.mostrarNaves = false;
			interfaceScript.estrBot1 = 0; interfaceScript.estrBot2 = 0; interfaceScript.estrBot3 = 0;
			interfaceScript.estrBot4 = 0; interfaceScript.estrBot5 = 0; interfaceScript.estrBot6 = 0;
			interfaceScript.estrBot7 = 0; interfaceScript.estrBot8 = 0; interfaceScript.estrBot9 = 0;
			interfaceScript.estrBot10 = 0; interfaceScript.estrBot11 = 0; interfaceScript.estrBot12 = 0;
			interfaceScript.estrBot13 = 0; interfaceScript.estrBot14 = 0; interfaceScript.estrBot15 = 0;
			interfaceScript.confirmarDesbloq = false;
			interfaceScript.ResetarVariaveis();
		}
		// Mirror image of the third button from the left, nearest the centre on the right.
		if(GUI.Button(new Rect((Screen.width/2)+(Screen.width/5.8f)-Screen.width/10, (Screen.height/2)+(Screen.height/2.5f), Screen.width/10, (Screen.height/14)), "", tocouInterfaceGUI)){
			tocouInterface = true; interfaceScript.botao1 = interfaceScript.botao1Off; interfaceScript.botID1 = 0;
			interfaceScript.botao2 = interfaceScript.botao2Off; interfaceScript.botID2 = 0;
			interfaceScript.botao3 = interfaceScript.botao3Off; interfaceScript.botID3 = 0;
			interfaceScript.botaoP1 = interfaceScript.botaoP1Off; interfaceScript.botaoPID1 = 0;
			interfaceScript.botaoP2 = interfaceScript.botaoP2Off; interfaceScript.botaoPID2 = 0;
			interfaceScript.botaoP3 = interfaceScript.botaoP3Off; interfaceScript.botaoPID3 = 0;
			interfaceScript.mostrarNaves = false;
			interfaceScript.estrBot1 = 0; interfaceScript.estrBot2 = 0; interfaceScript.estrBot3 = 0;
			interfaceScript.estrBot4 = 0; interfaceScript.estrBot5 = 0; interfaceScript.estrBot6 = 0;
			interfaceScript.estrBot7 = 0; interfaceScript.estrBot8 = 0; interfaceScript.estrBot9 = 0;
			interfaceScript.estrBot10 = 0; interfaceScript.estrBot11 = 0; interfaceScript.estrBot12 = 0;
			interfaceScript.estrBot13 = 0; interfaceScript.estrBot14 = 0; interfaceScript.estrBot15 = 0;
			interfaceScript.confirmarDesbloq = false;
			interfaceScript.ResetarVariaveis();
		}
	}
	// The warnings share one vertical band; the money label starts at w/3 - w/22 and the other two
	// at w/3 - w/6.
	if(semDinheiro)
		GUI.Label(new Rect(((Screen.width/3) - (Screen.width/22)), ((Screen.height/2) - (Screen.height/5)), (Screen.width/2), (Screen.height/5)), "Dinheiro insuficiente!", interfaceScript.estiloMSG);
	if(jaExisteElite)
		GUI.Label(new Rect(((Screen.width/3) - (Screen.width/6)), ((Screen.height/2) - (Screen.height/5)), (Screen.width/2), (Screen.height/5)), "Ja ha uma Tropa Elite em batalha!", interfaceScript.estiloMSG);
	if(semPowerUps)
		GUI.Label(new Rect(((Screen.width/3) - (Screen.width/6)), ((Screen.height/2) - (Screen.height/5)), (Screen.width/2), (Screen.height/5)), "Voce nao tem mais este poder!", interfaceScript.estiloMSG);

}
	public virtual void   Main (){
	}
}
