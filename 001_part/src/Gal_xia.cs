using UnityEngine;
using System;

/// <summary>
/// Spins at velocidade degrees per second around the screen axis.
/// </summary>
[Serializable]
public class Galáxia : MonoBehaviour
{
	public float velocidade;
    // Use this for initialization
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
	{
		transform.Rotate(0,0,velocidade * Time.deltaTime);
    }
}
