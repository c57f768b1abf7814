// Stand-in for the Chartboost SDK: per location, an ad is cached when asked and there until a show
// uses it; a show only logs. No ad service is reached.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK {

	public class CBLocation {
		public static readonly CBLocation HomeScreen = new CBLocation ("Home Screen");
		public static readonly CBLocation Default = new CBLocation ("Default");
		private readonly string locationName;

		private CBLocation (string locationName) {
			this.locationName = locationName;
		}

		public override string ToString () {
			return locationName;
		}
	}

	public static class Chartboost {
		private static readonly HashSet<CBLocation> moreApps = new HashSet<CBLocation> ();
		private static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation> ();

		public static bool hasMoreApps (CBLocation location) {
			return moreApps.Contains (location);
		}

		public static void cacheMoreApps (CBLocation location) {
			moreApps.Add (location);
		}

		public static void showMoreApps (CBLocation location) {
			if (moreApps.Remove (location)) Debug.Log ("Chartboost more apps shown at " + location);
		}

		public static bool hasInterstitial (CBLocation location) {
			return interstitials.Contains (location);
		}

		public static void cacheInterstitial (CBLocation location) {
			interstitials.Add (location);
		}

		public static void showInterstitial (CBLocation location) {
			if (interstitials.Remove (location)) Debug.Log ("Chartboost interstitial shown at " + location);
		}
	}
}
