/*
 * Creates an ad banner at the bottom of the screen when the component starts, then each frame
 * hides it while the loaded scene's name begins with "Level" and shows it otherwise. The hidden
 * flag lets each Show or Hide call run once per scene change instead of every frame.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobBanner : MonoBehaviour
{
    private BannerView bannerView;
    /// <summary>
    /// True while the banner is hidden; Start shows it.
    /// </summary>
    bool hidden = true;

    // Use this for initialization
    void Start()
    {  
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        AdSize adSize = new AdSize(500, 35);
        // Unity runs Start before the first Update, so the toggle methods always find this banner
        // set.
        bannerView = new BannerView(adUnitId, adSize, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Show();
        hidden = false;
    }

    void ShowBanner()
    {
        bannerView.Show();
        hidden = false;
        Debug.Log("banner showen");
    }

    void HideBanner()
    {
        bannerView.Hide();
        hidden = true;
        Debug.Log("banner hiden");        
    }

    void Update()
    {

        // The ordinal prefix test is case-sensitive, so "Level3" hides the banner but "level3"
        // does not.
        if (Application.loadedLevelName.StartsWith("Level", System.StringComparison.Ordinal) && !hidden)
        {
            HideBanner();
        }
        else if (hidden && !Application.loadedLevelName.StartsWith("Level", System.StringComparison.Ordinal))
        {
            ShowBanner();
        }
    }
    
}
