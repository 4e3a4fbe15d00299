/*
 * Internal contract for a platform interstitial: create, load a request, report whether loaded,
 * show and destroy.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
	internal interface IGoogleMobileAdsInterstitialClient {
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
