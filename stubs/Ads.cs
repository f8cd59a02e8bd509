// Stand-ins of the ad SDKs (Chartboost, StartApp, AppLovin, AppAdvisory's AdsManager), not their
// code: no ad is fetched or shown; each call writes to the console what it would show.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        private readonly string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public static readonly CBLocation Default = new CBLocation("Default");
        public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");

        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        private static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        public static void cacheRewardedVideo(CBLocation location)
        {
            cached.Add(location);
            Console.WriteLine("Chartboost: rewarded video cached at " + location);
        }

        /// <summary>A cached video plays as if watched to the end; with none cached nothing shows.</summary>
        public static void showRewardedVideo(CBLocation location)
        {
            if (!cached.Contains(location))
            {
                Console.WriteLine("Chartboost: no rewarded video cached at " + location);
                return;
            }
            Console.WriteLine("Chartboost: rewarded video watched at " + location);
            // Here completion fires at once inside the show call, always with a reward of 0. The
            // real SDK reports it later, after the video has been watched, with the reward set for
            // it.
            didCompleteRewardedVideo?.Invoke(location, 0);
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: interstitial at " + location);
        }

        internal static void Reset()
        {
            cached.Clear();
            didCompleteRewardedVideo = null;
        }
    }
}

namespace StartApp
{
    public class AdSdk
    {
        public static readonly AdSdk Instance = new AdSdk();

        public void DisableReturnAds() { Console.WriteLine("StartApp: return ads disabled"); }
        public void ShowSplash() { Console.WriteLine("StartApp: splash ad"); }
        public BannerAd CreateBanner() { return new BannerAd(); }
        public void ShowDefaultAd(InterstitialAd.AdType type) { Console.WriteLine("StartApp: interstitial (" + type + ")"); }
        public void OnBackPressed() { Console.WriteLine("StartApp: exit ad"); }
    }

    public class BannerAd
    {
        public enum BannerPosition { Top, Bottom }

        public void ShowInPosition(BannerPosition position) { Console.WriteLine("StartApp: banner at " + position); }
    }

    public class InterstitialAd
    {
        public enum AdType { Automatic }
    }
}

public static class AppLovin
{
    public static void ShowInterstitial() { Console.WriteLine("AppLovin: interstitial"); }
}

namespace AppAdvisory.Ads
{
    public class AdsManager
    {
        public static readonly AdsManager instance = new AdsManager();

        public void ShowInterstitial() { Console.WriteLine("AdsManager: interstitial"); }
        public void ShowBanner() { Console.WriteLine("AdsManager: banner shown"); }
        public void HideBanner() { Console.WriteLine("AdsManager: banner hidden"); }
    }
}
