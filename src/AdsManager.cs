using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the interstitial and the Unity video ads with the IDs that GameIDsnLinks publishes. One is
/// kept across scene loads; a copy in a later scene removes itself.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    InterstitialAd interstitial;

    void Awake()
    {
        if (Instance != null)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // GameIDsnLinks publishes the IDs in Awake, so they are read here.
    void Start()
    {
        RequestInterstitial();
        Advertisement.Initialize(GameIDsnLinks.Unity_Video_ID, GameIDsnLinks.UnityAdsTestMode);
    }

    void RequestInterstitial()
    {
        interstitial = new InterstitialAd(GameIDsnLinks.Admob_Interstatial_ID);
        interstitial.LoadAd(new AdRequest());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        RequestInterstitial();
    }

    public void ShowVideoAdsUntiy()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
