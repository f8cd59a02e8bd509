/*
 * Drives the menu scene through clicks, frames and relaunches, then checks the results in saved
 * player preferences, in scene objects found by name and in lines written to the captured output.
 * Popup tests count launches, reward tests follow the coin balance from one frame to the next, and
 * ad tests match exact output lines. Each test therefore depends on the start state that its base
 * class sets up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 10 to 14, 16 and 26: panels, launch popups, reward videos and ads.</summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// Counts output lines that equal the given text once trailing whitespace, such as a carriage
    /// return, is trimmed; a line that only contains the text is not counted.
    /// </summary>
    private int Count(string line)
    {
        return Output.ToString().Split('\n').Count(l => l.TrimEnd() == line);
    }

    [Fact]
    public void OtherGamesPanelOpensClosesAndLinks()
    {
        EngineLoop.Frame();
        Scene.Click("OpenGamesButton");
        Assert.NotNull(GameObject.Find("GamesPanel"));

        // Each of the four game buttons must write one store link, so the prefix count must be
        // exactly 4.
        for (int i = 1; i <= 4; i++)
            Scene.Click("Game" + i + "Button");
        Assert.Equal(4, Output.ToString().Split('\n').Count(l => l.StartsWith("OpenURL: https://play.google.com/store/apps/details?id=com.DraviRia.")));

        Scene.Click("CloseGamesButton");
        Assert.Null(GameObject.Find("GamesPanel"));
    }

    [Fact]
    public void PromotePopupOnTheSecondLaunch()
    {
        EngineLoop.Frame();
        // The first frame already counts the first launch, so the saved counter reads 1, yet no
        // popup shows until the second launch.
        Assert.Equal(1, PlayerPrefs.GetInt("timesplayedpromote1"));
        Assert.Null(GameObject.Find("PromotePopup"));

        Relaunch();
        Assert.NotNull(GameObject.Find("PromotePopup"));
        Scene.Click("PromoteRateButton");
        Assert.Equal(1, Count("OpenURL: https://play.google.com/store/apps/details?id=com.DraviRia.Jurassic.Ark.Survival"));
        Scene.Click("PromoteCloseButton");
        Assert.Null(GameObject.Find("PromotePopup"));
    }

    [Fact]
    public void RatePopupOnTheThirdLaunch()
    {
        EngineLoop.Frame();
        // The second launch must not show the rate popup; it appears only on the third, when the
        // counter reads 3.
        Relaunch();
        Assert.Null(GameObject.Find("RatePopup"));

        Relaunch();
        Assert.Equal(3, PlayerPrefs.GetInt("timesplayed1"));
        Assert.NotNull(GameObject.Find("RatePopup"));
        Scene.Click("RateButton");
        Assert.Equal(1, Count("OpenURL: https://play.google.com/store/apps/details?id=com.DraviRia.SurvivalForestCraft"));
        Scene.Click("RateCloseButton");
        Assert.Null(GameObject.Find("RatePopup"));
    }

    [Fact]
    public void PopupsKeepTheirLaunchSchedules()
    {
        var promote = new int[0];
        var rate = new int[0];
        EngineLoop.Frame();
        // Each pass looks for popups before relaunching, so launch n is recorded while the scene
        // from the n-th start is live.
        for (int launch = 1; launch <= 20; launch++)
        {
            if (GameObject.Find("PromotePopup"))
                promote = promote.Append(launch).ToArray();
            if (GameObject.Find("RatePopup"))
                rate = rate.Append(launch).ToArray();
            Relaunch();
        }

        // The gaps between promote launches grow 3, 4, 5, and each rate launch comes one launch
        // after a promote launch, for example 2 then 3 and 14 then 15.
        Assert.Equal(new[] { 2, 5, 9, 14 }, promote);
        Assert.Equal(new[] { 3, 6, 10, 15 }, rate);
    }

    [Fact]
    public void MenuRewardVideoPays500OnTheNextFrame()
    {
        PlayerPrefs.SetInt("PLAYER_COINS", 300);
        EngineLoop.Frame();
        Assert.Equal(1, Count("Chartboost: rewarded video cached at Default"));

        // The click alone leaves the balance at 300; the 500 reward lands on the following frame,
        // giving 800.
        Scene.Click("MenuRewardButton");
        Assert.Equal(300, PlayerPrefs.GetInt("PLAYER_COINS"));
        EngineLoop.Frame();
        Assert.Equal(800, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.True(Find<AudioSource>("CashSound").isPlaying);
    }

    [Fact]
    public void RewardVideoPaysOncePerCompletedVideo()
    {
        EngineLoop.Frame();
        Scene.Click("MenuRewardButton");
        // Five frames after one completed video still give only 500, so the reward must not repeat
        // on each frame; a second video adds another 500.
        Frames(5);
        Assert.Equal(500, PlayerPrefs.GetInt("PLAYER_COINS"));

        Scene.Click("MenuRewardButton");
        Frames(5);
        Assert.Equal(1000, PlayerPrefs.GetInt("PLAYER_COINS"));
    }

    [Fact]
    public void InGameRewardVideoShowsTheNewBalanceInTheShop()
    {
        PlayerPrefs.SetInt("PLAYER_COINS", 1200);
        EngineLoop.Frame();
        // Removing the menu reward object leaves the shop button as the only reward path, so 1200
        // plus 500 must reach both the saved balance and the shop label.
        Object.Destroy(GameObject.Find("MenuReward"));
        Scene.Shop.SetActive(true);
        EngineLoop.Frame();

        Scene.Click("ShopRewardButton");
        EngineLoop.Frame();
        Assert.Equal(1700, PlayerPrefs.GetInt("PLAYER_COINS"));
        Assert.Equal("金币：1700", Text("ShopCoins"));
        Assert.True(Find<AudioSource>("CashSound").isPlaying);
    }

    [Fact]
    public void SplashUnlessAdsAreSavedOff()
    {
        // TestNoAds shows one splash of its own at every start.
        EngineLoop.Frame();
        // A plain start gives two of each line: the TestNoAds splash plus one more while ads are
        // not saved off.
        Assert.Equal(2, Count("StartApp: splash ad"));
        Assert.Equal(2, Count("StartApp: return ads disabled"));

        // Saving 1 turns ads off, so the relaunch adds only the TestNoAds splash (2 to 3), while
        // the return-ads line count rises by two.
        PlayerPrefs.SetInt("isShowAds", 1);
        Relaunch();
        Assert.Equal(3, Count("StartApp: splash ad"));
        Assert.Equal(4, Count("StartApp: return ads disabled"));
    }

    [Fact]
    public void AdTestButtons()
    {
        EngineLoop.Frame();
        foreach (string button in new[] { "StartAppBannerButton", "StartAppButton", "StartAppExitButton", "AppLovinButton", "ChartboostButton", "AdmobButton" })
            Scene.Click(button);
        // SkipWhile drops everything before the banner line, so the six ad lines must follow it in
        // button order with nothing in between.
        Assert.Equal(new[] { "StartApp: banner at Top", "StartApp: interstitial (Automatic)", "StartApp: exit ad", "AppLovin: interstitial", "Chartboost: interstitial at Home Screen", "AdsManager: interstitial" },
            Output.ToString().Split('\n').Select(l => l.TrimEnd()).SkipWhile(l => l != "StartApp: banner at Top").Take(6));

        Scene.Click("ShowAdsButton");
        // The -1 default tells an unset key apart from a saved 0, so ShowAdsButton must actually
        // write 0; DisableAdsButton then writes 1.
        Assert.Equal(0, PlayerPrefs.GetInt("isShowAds", -1));
        Assert.Equal(1, Count("AdsManager: banner shown"));
        Scene.Click("DisableAdsButton");
        Assert.Equal(1, PlayerPrefs.GetInt("isShowAds"));
        Assert.Equal(1, Count("AdsManager: banner hidden"));
    }
}
