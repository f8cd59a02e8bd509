/*
 * Test hooks for the ad SDKs: Start shows a splash and turns off return ads, and the Show methods
 * each make one ad call. showads and disableads save isShowAds as 0 or 1 and then show or hide the
 * banner.
 */
using UnityEngine;
using StartApp;
using AppAdvisory.Ads;
using ChartboostSDK;

public class TestNoAds : MonoBehaviour
{
    public int isShowAds;

    /// <summary>
    /// This ignores the saved isShowAds flag and shows the splash before disabling return ads.
    /// </summary>
    void Start()
    {
        StartApp.AdSdk.Instance.ShowSplash();
        StartApp.AdSdk.Instance.DisableReturnAds();

    }

    public void ShowStartAppbanner()
    {
            var banner = StartApp.AdSdk.Instance.CreateBanner();
            banner.ShowInPosition(BannerAd.BannerPosition.Top);

    }

    public void ShowStartApp()
    {
        StartApp.AdSdk.Instance.ShowDefaultAd(InterstitialAd.AdType.Automatic);
    }

    public void ShowStartAppExitAd()
    {
        StartApp.AdSdk.Instance.OnBackPressed();
    }

    public void ShowApplovin()
    {
        AppLovin.ShowInterstitial();
    }

    public void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.HomeScreen);
    }

    public void ShowAdmob()
    {
        AdsManager.instance.ShowInterstitial();
    }

    public void showads()
    {
        // The saved 0 makes the splash script show its splash on its next Start.
        isShowAds = 0;
        PlayerPrefs.SetInt("isShowAds", isShowAds);
        if (isShowAds == 0) 
        {
            AdsManager.instance.ShowBanner();
        }
    }

    public void disableads()
    {
        isShowAds = 1;
        PlayerPrefs.SetInt("isShowAds", isShowAds);
        if (isShowAds == 1)
        {
            AdsManager.instance.HideBanner();
        }
    }
}
