using UnityEngine;
using UnityEngine.Advertisements;

public class IniciarAds : MonoBehaviour {
	
	public IniciarAds()
	{}
	
	// Use this for initialization
	void Start()
	{
		// Flag resets whenever this scene starts.
		PlayerPrefs.SetInt("MostrarAd", 0);
		// true enables Unity Ads test mode.
		Advertisement.Initialize("YOUR_GAME_ID", true);
	}
	
	// Update is called once per frame
	void Update()
	{
	}
}
