/*
 * Deactivates its game object once segundos seconds have passed, resetting the timer so
 * reactivation restarts the countdown.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticulaDelete : MonoBehaviour
{
	private float tempo = (float)0;
	public float segundos = (float)0;
	
	public virtual void Start ()
	{
		
	}
	
	public virtual void Update ()
	{
		tempo += 1 * Time.deltaTime;
		
		if (tempo >= segundos)
		{
			tempo = (float)0;
			gameObject.SetActive(false);
		}
		
	}
}
