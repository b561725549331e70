using UnityEngine;
using System;

/// <summary>
/// After 2 s, spawns its damage object once at its own position and rotation.
/// </summary>
[Serializable]
public class BuracoNegro : MonoBehaviour
{
    public GameObject dano;
	public float tempo;
	public bool pronto;
    // Use this for initialization
    void Start()
    {    
    }

    // Update is called once per frame
    void Update()
    {
		tempo += 1 * Time.deltaTime;
		if(tempo >= 2 && pronto == false){
			Instantiate(dano, transform.position, transform.rotation);
			pronto = true;
		}
    }
}
