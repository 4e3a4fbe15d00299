// Stand-in for the Google Mobile Ads plugin and its ad network (not rebuilt): no ad is fetched; an interstitial
// "loads" at once and showing it is logged.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

namespace GoogleMobileAds.Common
{
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		private string adUnitId;
		private bool loaded;

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(GoogleMobileAds.Api.AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			Debug.Log("Interstitial ad shown (" + adUnitId + ")");
			loaded = false;
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}
	}
}
