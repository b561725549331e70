/*
 * Sways the object along x: speed acelerar ramps toward maxAceler (1 or -1) at 1 per second, and
 * maxAceler flips every 10 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class MovimentoFundo : MonoBehaviour
{
	public float acelerar = (float)0;
	public float maxAceler;
	public float tempo = (float)0;
	
	public virtual void Start ()
	{
		maxAceler = (float)1;
		acelerar = (float)0;
	}
	
	public virtual void Update ()
	{
		tempo += 1 * Time.deltaTime;
		// Dividing by 10 caps movement at 0.1 units per second.
		transform.Translate(acelerar/10*Time.deltaTime, 0, 0);
		
		if (tempo >= 10)
		{
			if (maxAceler == 1)
			{
				maxAceler = -1;
				tempo = (float)0;
			}
			else
			{
				maxAceler = (float)1;
				tempo = (float)0;
			}
			
		}
		
		if (maxAceler == 1 && acelerar < 1)
		{
			acelerar += 1 * Time.deltaTime;
		}
		
		if (maxAceler == -1 && acelerar > -1)
		{
			acelerar -= 1 * Time.deltaTime;
		}
		
	}
}
