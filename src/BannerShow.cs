/*
 * Keeps one persistent bottom smart banner through the static i singleton. The first instance
 * creates and loads the banner and survives scene loads, and any later copy destroys itself.
 */
using UnityEngine;
using GoogleMobileAds.Api; 
public class BannerShow : MonoBehaviour {
	public static BannerShow i; 
	public BannerView bannerView; 
	string BannerID; 
	bool loadOnce; 
	// Use this for initialization
	void Awake () {
		if(!i)
		{
			i = this;  
			bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", AdSize.SmartBanner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder().Build();
			bannerView.LoadAd(request);  
			DontDestroyOnLoad(gameObject); 
		}
		else 
		{
			Destroy(transform.gameObject);
		}
	}
}
