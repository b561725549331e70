using UnityEngine;
using System;

/// <summary>
/// Holds a reference to a protection object; it has no behaviour of its own.
/// </summary>
[Serializable]
public class BuffProtecao : MonoBehaviour
{
	public GameObject protecao;
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

}
