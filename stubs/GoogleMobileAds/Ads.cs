// Stand-in for the mobile ad service (GoogleMobileAds.Api): a request, load or show is written to the
// console; nothing is fetched and no ad is shown.
using System;

namespace GoogleMobileAds.Api {

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				Console.WriteLine("Ad request built");
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		string adUnitId;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("Banner load: " + adUnitId);
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			Console.WriteLine("Interstitial load: " + adUnitId);
			loaded = true;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			Console.WriteLine("Interstitial show: " + adUnitId);
		}
	}
}
