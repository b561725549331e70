using UnityEngine;

using System;
/// <summary>
/// Only holds the health bar object assigned by its owner.
/// </summary>
[Serializable]
public class HP : MonoBehaviour
{
    //Variables
	public GameObject barra;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
