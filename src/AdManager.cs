using UnityEngine;
#if UNITY_ANDROID && !UNITY_EDITOR
using GoogleMobileAds;
using GoogleMobileAds.Api;
#endif

public class AdManager : MonoBehaviour {
	public bool canLoadAds;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);	
	}
	public void ShowAd(){
	
	}
}
