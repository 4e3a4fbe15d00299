using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

/// <summary>
/// Keeps an interstitial ad loaded and shows it when the game pauses.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	[SerializeField] private string adUnitId = "YOUR_AD_UNIT_ID";
	private IGoogleMobileAdsInterstitialClient interstitial;

	void Start()
	{
		interstitial = new InterstitialClient();
		interstitial.CreateInterstitialAd(adUnitId);
		interstitial.LoadAd(new AdRequest());
	}

	public void VideoShow()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
			interstitial.LoadAd(new AdRequest());
		}
	}
}
