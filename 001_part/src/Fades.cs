/*
 * Fades a full-screen texture over the GUI: Start begins a fade-out, Update advances tempo only
 * while a fade flag is set, and OnGUI turns tempo into alpha and clears the flag once tempoFade is
 * reached.
 */
using System;
using UnityEngine;

[Serializable]
public class Fades : MonoBehaviour
{
	public Texture fadeTexture;
	public float tempo = (float)0;
	public float tempoFade;
	public bool fadeIn = false;
	public bool fadeOut = false;
	
	public virtual void Start ()
	{
		fadeIn = false;
		fadeOut = true;
	}
	
	public virtual void Update ()
	{
		if (fadeIn || fadeOut)
			Tempo();
	}
	
	public virtual void OnGUI ()
	{
		GUI.depth = 0;
		
		if (fadeIn)
		{
			float alpha = (float)(0 + (tempo*2));
			Color color = GUI.color;
			color.a = alpha;
			GUI.color = color;
			
			if (tempo >= (tempoFade + .1f))
			{
				tempo = (float)0;
				fadeIn = false;
			}
		}
		
		if (fadeOut)
		{
			// Alpha falls twice as fast as tempo rises, e.g. 0.5 at tempo 0.25 and 0 at tempo 0.5.
			float alpha = (float)(1 - (tempo*2));
			Color color = GUI.color;
			color.a = alpha;
			GUI.color = color;
			
			if (tempo >= tempoFade)
			{
				tempo = (float)0;
				fadeOut = false;
			}
		}
		
		if (fadeIn || fadeOut)
		{		
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
		}
	}
	
	public virtual void Tempo ()
	{
		tempo += 1 * Time.deltaTime;
	}
}
