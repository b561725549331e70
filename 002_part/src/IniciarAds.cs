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
		// The level asks for the ad with 1 and pays its reward once it reads 2.
		if (PlayerPrefs.GetInt("MostrarAd") == 1 && Advertisement.IsReady())
			Advertisement.Show(new ShowOptions { resultCallback = resultado => { if (resultado == ShowResult.Finished) PlayerPrefs.SetInt("MostrarAd", 2); } });
	}
}
