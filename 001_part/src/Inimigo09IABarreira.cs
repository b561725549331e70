using UnityEngine;

/// <summary>
/// Empty behaviour; the barrier's effect lives in other components or colliders on the prefab.
/// </summary>
public class Inimigo09IABarreira : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
