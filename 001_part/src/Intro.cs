/*
 * Shows a logo, and after 3.5 seconds starts the Fades fade-in and, tempoFade seconds later, loads
 * the title scene.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Intro : MonoBehaviour
{
	public Texture textura;
	public float tempo = (float)0;
	public Fades fades;
	
	public virtual void Start ()
	{
		
	}

	public virtual void Update ()
	{
		tempo += 1 * Time.deltaTime;
		
		if (tempo >= 3.5f)
		{
			fades.fadeIn = true;
			StartCoroutine(ChamarTitulo());
		}
	}
	
	public virtual void OnGUI ()
	{
		// Depth 2 draws the logo behind the Fades overlay, which uses depth 0.
		GUI.depth = 2;
		
		GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 2.70f, Screen.width / 2, Screen.height / 4), textura);
	}
	
	public virtual IEnumerator ChamarTitulo ()
	{
		yield return new WaitForSeconds(fades.tempoFade);
		
		Application.LoadLevel("Tela Titulo");
	}
}
