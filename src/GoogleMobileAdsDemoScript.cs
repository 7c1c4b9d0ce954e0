using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView;
	private InterstitialAd interstitial;

	void Start() {
		RequestBanner();
		RequestInterstitial();
	}

	/// <summary>
	/// Each call replaces the stored interstitial with a newly loaded one.
	/// </summary>
	private void RequestInterstitial() {
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();
		// Load the interstitial with the request.
		interstitial.LoadAd (request);
	}

	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		AdSize size = new AdSize (200, 50);
		// Create a 200x50 banner at the bottom of the screen.
		bannerView = new BannerView(adUnitId, size ,AdPosition.Bottom);
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the banner with the request.
		bannerView.LoadAd(request);
	}

	/// <summary>
	/// bannerView is set in RequestBanner, which Start calls.
	/// </summary>
	public void ShowBanner()
	{
		bannerView.Show();
	}

	public void HideBanner()
	{
		bannerView.Hide();
	}
}
