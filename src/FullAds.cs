/*
 * Creates an interstitial ad in Awake and starts loading it. ShowAds shows it only once it has
 * loaded and otherwise does nothing.
 */
using UnityEngine; 
using GoogleMobileAds.Api; 

public class FullAds : MonoBehaviour {

	InterstitialAd interstitial; 
	// Use this for initialization
	void Awake () {
		interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID"); 
		LoadAds(); 
	}

	public void LoadAds()
	{
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request); 
	}

	public void ShowAds()
	{
		if(interstitial.IsLoaded())
		{
			interstitial.Show(); 
		}
	}
	
}
