// Stand-in for the Google Mobile Ads SDK (AdMob): an ad loads when asked; showing or hiding one only
// logs. No ad service is reached.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public enum AdSize { Banner }

	public enum AdPosition { Bottom }

	public class AdRequest {
		public class Builder {
			public Builder AddTestDevice (string deviceId) {
				return this;
			}

			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class BannerView {
		private readonly string adUnitId;

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			Debug.Log ("AdMob banner " + adUnitId + " loaded");
		}

		public void Show () {
			Debug.Log ("AdMob banner " + adUnitId + " shown");
		}

		public void Hide () {
			Debug.Log ("AdMob banner " + adUnitId + " hidden");
		}
	}

	/// <summary>Loaded after LoadAd until it is shown or destroyed.</summary>
	public class InterstitialAd {
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
			Debug.Log ("AdMob interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			if (loaded) Debug.Log ("AdMob interstitial " + adUnitId + " shown");
			loaded = false;
		}

		public void Destroy () {
			loaded = false;
		}
	}
}
