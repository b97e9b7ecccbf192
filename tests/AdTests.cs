/*
 * Drives SDKManager through launches on different channels, SDK modes and platforms, and checks
 * what reaches the Android activity through the "[activity]" lines it prints. Each test starts the
 * scene with Launch, then advances game time or sends messages with Play, or calls
 * SDKManager.Instance directly. Output returns only what was printed since the last read, so each
 * assertion sees just the steps before it. Slot numbers tie requests to registrations: with no
 * channel set, slot 3 is mix_full2 and slot 101 is mix_reward.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Xunit;

public class AdTests : PlayerTest
{
    [Fact]
    public void StartRegistersTheChannelsSlotsThenShowsTheBanner()
    {
        string output = Launch();
        Assert.Contains("[activity] UInitBanner slot 1: mix_banner (open id 6588, limit 2)", output);
        Assert.Contains("[activity] UInitFullScreenVideo slot 2: mix_full1 (open id 6587, limit 2)", output);
        Assert.Contains("[activity] UInitFullScreenVideo slot 3: mix_full2 (open id 6540, limit 2)", output);
        Assert.Contains("[activity] UInitReward slot 101: mix_reward (open id 6586, limit 2)", output);
        // The banner is not shown at launch or in the first 1.4 seconds of game time, but it is
        // shown by 1.5 seconds.
        Assert.DoesNotContain("UShowBanner", output + Play("wait 1.4"));
        Assert.Contains("[activity] UShowBanner shows mix_banner", Play("wait 0.1"));
    }

    /// <summary>
    /// Each channel registers its own ad ids. The flag says whether that channel both registers and
    /// shows a banner, so 7723 and 360 must print neither. For the third channel, ULogin is printed
    /// on the line just before its banner registration.
    /// </summary>
    [Theory]
    [InlineData("7723", "UInitReward slot 101: mix_reward (open id 6586", false)]
    [InlineData("7723-分", "UInitBanner slot 1: mix_banner (open id 7389", true)]
    [InlineData("爱奇艺外投", "[activity] ULogin\n[activity] UInitBanner slot 1: IQIYI_BANNER_AD_ID", true)]
    [InlineData("360", "UInitReward slot 201: 360_LEVEL_REWARD_AD_ID", false)]
    public void EachChannelRegistersItsOwnSlots(string channel, string registered, bool banner)
    {
        string output = Launch(channel: channel) + Play("wait 1.5");
        Assert.Contains(registered, output);
        Assert.Equal(banner, output.Contains("UInitBanner"));
        Assert.Equal(banner, output.Contains("UShowBanner"));
    }

    /// <summary>
    /// Either an iPhone platform or the NORMAL sdk keeps every call, direct ones included, away
    /// from the activity. The queries then answer false and the channel reads Null.
    /// </summary>
    [Theory]
    [InlineData("IPhonePlayer", null)]
    [InlineData(null, "NORMAL")]
    public void NothingReachesTheActivityOffAndroidOrWithoutAds(string platform, string sdk)
    {
        string output = Launch(sdk: sdk, platform: platform) + Play("wait 31", "click StoryTest");
        SDKManager manager = SDKManager.Instance;
        manager.ActiveBanner(false);
        manager.ULogin(true);
        manager.UNativeLink();
        Assert.False(manager.isRewardHide(101));
        Assert.False(manager.InterstitialAdHide(2));
        Assert.Equal("Null", manager.GetChanel());
        Assert.DoesNotContain("[activity]", output + Output());
    }

    /// <summary>
    /// A request for slot 2 shows whatever kind of screen ad the channel uses, even a reward on
    /// 360. On 360 there is no banner kept under slot 1 to show.
    /// </summary>
    [Theory]
    [InlineData("official", "[activity] UShowFullScreenVideo shows mix_full1", "[activity] UShowBanner shows mix_banner")]
    [InlineData("oppo", "[activity] UShowMultipleNativeInterstitialAd shows OPPO_INTERSTITIAL_AD_ID_1, OPPO_INTERSTITIAL_AD_ID_2", "[activity] UShowNativeBanner shows OPPO_BANNER_AD_ID")]
    [InlineData("vivo", "[activity] UShowInterstitialAd shows VIVO_INTERSTITIAL_AD_ID", "[activity] UShowBanner shows VIVO_BANNER_AD_ID")]
    [InlineData("360", "[activity] UShowReward shows 360_LEVEL_REWARD_AD_ID", "[activity] UShowBanner: no Banner kept under slot 1")]
    public void ScreenAdsAndBannerTakeTheChannelsKind(string channel, string screenAd, string banner)
    {
        Launch(channel: channel);
        SDKManager.Instance.AdShowRequest_Unity(ADSort.REWARD, 2);
        Assert.Contains(screenAd, Output());
        SDKManager.Instance.ActiveBanner(true);
        Assert.Contains(banner, Output());
    }

    [Fact]
    public void Channel7723ShowsRewardsOnly()
    {
        Launch(channel: "7723");
        // On 7723, full-screen and banner requests print nothing; only the reward slot reaches the
        // activity.
        SDKManager.Instance.AdShowRequest_Unity(ADSort.FULLSCREENVIDEO, 3);
        SDKManager.Instance.ActiveBanner(true);
        Assert.DoesNotContain("[activity]", Output());
        SDKManager.Instance.AdShowRequest_Unity(ADSort.REWARD, 101);
        Assert.Contains("[activity] UShowReward shows mix_reward", Output());
    }

    [Fact]
    public void BannerClosesAndIsRequestedAgainEachPeriod()
    {
        // The banner closed at 20 seconds comes back 30 seconds after the close: none in the next
        // 29 seconds, one in the 30th.
        Launch();
        Play("wait 20");
        SDKManager.Instance.ActiveBanner(false);
        Assert.Contains("[activity] UCloseBanner", Output());
        Assert.DoesNotContain("UShowBanner", Play("wait 29"));
        Assert.Contains("[activity] UShowBanner shows mix_banner", Play("wait 1"));
    }

    [Fact]
    public void AdCloseRestartsTheBannerTimerAndOtherMessagesChangeNothing()
    {
        Launch();
        Play("wait 20", "send SDKManager onAdClose");
        // A bare onAdClose restarts the 30-second banner timer as a close does. The slot-101
        // messages that follow neither show a banner early nor print an error.
        string output = Play("wait 29", "send SDKManager onShowMsg 101_1", "send SDKManager onAdReady 101",
            "send SDKManager onAdShow 101", "send SDKManager onAdFailed 101", "send SDKManager onAdClose 101");
        Assert.DoesNotContain("UShowBanner", output);
        Assert.DoesNotContain("Error", output);
        Assert.Contains("[activity] UShowBanner", Play("wait 1"));
    }

    [Fact]
    public void RewardRunsTheLatestCallbackOnce()
    {
        Launch();
        List<string> runs = new List<string>();
        // Each OnADClick call requests the reward, and the second registration replaces the first
        // callback.
        SDKManager.Instance.OnADClick(() => runs.Add("first"));
        SDKManager.Instance.OnADClick(() => runs.Add("second"));
        Assert.Contains("[activity] UShowReward shows mix_reward", Output());
        // The click on slot 102 is ignored, and the second click on 101 finds no callback left, so
        // the list holds one entry.
        Play("send SDKManager onAdClick 102", "send SDKManager onAdClick 101", "send SDKManager onAdClick 101");
        Assert.Equal(new[] { "second" }, runs);
    }

    [Theory]
    [InlineData("official", null, false)]
    [InlineData("oppo", null, true)]
    [InlineData("oppo", "NORMAL", false)]
    public void BackKeyQuits(string channel, string sdk, bool throughActivity)
    {
        // In all three cases Back quits; only oppo without the NORMAL sdk passes through the
        // activity's UQuitGame first.
        Launch(channel: channel, sdk: sdk);
        string output = Play("key Escape");
        Assert.Contains("Application.Quit", output);
        Assert.Equal(throughActivity, output.Contains("[activity] UQuitGame"));
    }

    [Fact]
    public void AccountCallsAndQueriesReachTheActivity()
    {
        Launch(channel: "vivo");
        SDKManager manager = SDKManager.Instance;
        manager.ULogin();
        manager.UVerifiedInfo(true);
        manager.ULeisure();
        manager.UShowSplashAd();
        manager.UPopularize();
        manager.UNativeLink();
        string output = Output();
        foreach (string call in new[] { "ULogin", "UVerifiedInfo with the activity", "ULeisure", "UShowSplashAd", "UPopularize", "UNativeLink" })
        {
            Assert.Contains("[activity] " + call, output);
        }
        Assert.Equal("vivo", manager.GetChanel());
        // These are vivo's answers right after launch, before any ad event; only the plain
        // interstitial and reward queries answer false.
        Assert.False(manager.InterstitialAdHide(2));
        Assert.True(manager.InterstitialAdHide2("OTHER_AD_ID", 2));
        Assert.True(manager.isNativeInterstitialAdHide(2));
        Assert.True(manager.isNativeInterstitialAdHide2("VIVO_INTERSTITIAL_AD_ID", 2));
        Assert.False(manager.isRewardHide(101));

        // With no copy in the scene, Instance makes one that reaches the activity.
        SceneManager.Restart();
        SDKManager.Instance.ULogin();
        Assert.Contains("[activity] ULogin", Output());
        // Repeated Instance calls return the same object rather than a new copy each time.
        Assert.Same(SDKManager.Instance, SDKManager.Instance);
    }
}
