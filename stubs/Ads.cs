// Stand-ins for the ad services: the Google Mobile Ads SDK's types that the game names, with an
// interstitial that prints when shown, and Unity Ads' Advertisement. No ad is fetched.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) => loaded = adUnitId != null;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("interstitial ad shown: " + adUnitId);
            loaded = false;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;
        static bool testMode;

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
            Advertisement.testMode = testMode;
        }

        public static bool IsReady() => gameId != null;
        public static void Show() => Console.WriteLine("Unity video ad shown: " + gameId + (testMode ? " (test mode)" : ""));
    }
}
