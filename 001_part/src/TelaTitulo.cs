/*
 * Title screen drawn with immediate-mode GUI: a logo across the top half and three stacked buttons
 * below it. Play, credits and the Escape key set fades.fadeIn, then start a coroutine that waits
 * fades.tempoFade seconds before loading a scene or quitting, so the fade runs before the change.
 * The achievements button plays the sound and writes a preference without leaving the scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TelaTitulo : MonoBehaviour {
	public Fades fades;
	public Texture logo;
	public Texture botaoPlay;
	public Texture botaoCred;
	public Texture botaoConq;
	public GUIStyle estilo;
	public AudioSource som;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			this.fades.fadeIn = true;
			this.StartCoroutine(this.BotaoSair());
		}
	}
	
	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height / 2), this.logo);
		// Each button is a fifth of the screen wide and centred; at 1920x1080 with integer
		// division it is 384 wide at x 768, y 675, and 1080/19 gives 56 high.
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 2 + Screen.height / 8, Screen.width / 5, Screen.height / 19), this.botaoPlay);
		// The button draws over the texture with the same Rect and an empty label, so only its
		// click is used.
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 2 + Screen.height / 8, Screen.width / 5, Screen.height / 19), string.Empty, this.estilo)) {
			this.fades.fadeIn = true;
			this.StartCoroutine(this.BotaoPlay());
		}
		// Each button starts 1.5 button heights below the previous one, leaving a half-height gap.
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 2 + Screen.height / 8 + Screen.height / 19 * 1.5f, Screen.width / 5, Screen.height / 19), this.botaoCred);
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 2 + Screen.height / 8 + Screen.height / 19 * 1.5f, Screen.width / 5, Screen.height / 19), string.Empty, this.estilo)) {
			this.fades.fadeIn = true;
			this.StartCoroutine(this.BotaoCreditos());
		}
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 2 + Screen.height / 8 + Screen.height / 19 * 3, Screen.width / 5, Screen.height / 19), this.botaoConq);
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 5 / 2, Screen.height / 2 + Screen.height / 8 + Screen.height / 19 * 3, Screen.width / 5, Screen.height / 19), string.Empty, this.estilo)) {
			this.BotaoConquistas();
		}
	}
	
	public virtual IEnumerator BotaoPlay() {
		this.som.Play();
		// Waiting the fade's duration lets the screen finish fading before the scene loads.
		yield return new WaitForSeconds(this.fades.tempoFade);
		Application.LoadLevel("Mundo 1");
	}
	
	public virtual IEnumerator BotaoCreditos() {
		this.som.Play();
		yield return new WaitForSeconds(this.fades.tempoFade);
		Application.LoadLevel("Creditos");
	}
	
	public virtual void BotaoConquistas() {
		this.som.Play();
		PlayerPrefs.SetInt("Conquistas", 16);
	}
	
	public virtual IEnumerator BotaoSair() {
		yield return new WaitForSeconds(this.fades.tempoFade);
		Application.Quit();
	}
	
	public virtual void Main() {
	}
	
}
