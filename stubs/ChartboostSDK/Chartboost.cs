// Stand-in for the Chartboost ad service: no network; an interstitial is cached and shown at once,
// and the host closes it for the user. The More Apps events exist and are never raised.
using System;

#pragma warning disable 67 // the More Apps events are never raised

namespace ChartboostSDK {

	public class CBLocation {
		public static CBLocation Default = new CBLocation("Default");
		string name;

		CBLocation(string name) {
			this.name = name;
		}

		public override string ToString() {
			return name;
		}
	}

	public static class Chartboost {
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial, didFailToLoadMoreApps;
		public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial,
			didCacheInterstitial, didDisplayInterstitial;
		public static event Action<CBLocation> didDismissMoreApps, didCloseMoreApps, didClickMoreApps, didCacheMoreApps,
			didDisplayMoreApps;
		static CBLocation shown;

		public static void cacheInterstitial(CBLocation location) {
			if (didCacheInterstitial != null)
				didCacheInterstitial(location);
		}

		public static void showInterstitial(CBLocation location) {
			shown = location;
			if (didDisplayInterstitial != null)
				didDisplayInterstitial(location);
		}

		public static bool isImpressionVisible() {
			return shown != null;
		}

		// For the host: the user closes the ad on screen.
		public static void closeInterstitial() {
			CBLocation location = shown;
			if (location == null)
				return;
			shown = null;
			if (didDismissInterstitial != null)
				didDismissInterstitial(location);
			if (didCloseInterstitial != null)
				didCloseInterstitial(location);
		}
	}
}
