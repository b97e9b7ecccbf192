/*
 * Checks the consent panel shown on first launch: which background fits the screen orientation,
 * that only Agree dismisses it, and that the agreement is saved to PlayerPrefs. Those prefs
 * persist across Launch calls within one test.
 */
using UnityEngine;
using Xunit;

public class ConsentTests : PlayerTest
{
    [Fact]
    public void FirstLaunchAsksForConsentUntilAgreed()
    {
        Launch();
        Assert.NotNull(GameObject.Find("bgMask"));
        Assert.NotNull(GameObject.Find("BgPortrait"));
        Assert.Null(GameObject.Find("BgLandscape"));

        string output = Play("click DisAgree", "click PrivacyPolicy", "click UserAgreement");
        Assert.Contains("ApplicationQuit", output);
        Assert.Contains("privacy_game.html", output);
        Assert.Contains("user_agreement_game.html", output);
        Assert.NotNull(GameObject.Find("BgPortrait"));

        Play("click Agree");
        Assert.Null(GameObject.Find("UsersPermission"));
        // This relaunch keeps the saved agreement, so neither the mask nor the panel appears.
        Launch();
        Assert.Null(GameObject.Find("bgMask"));
        Assert.Null(GameObject.Find("BgPortrait"));
    }

    [Theory]
    [InlineData("LandscapeLeft")]
    [InlineData("PortraitUpsideDown")]
    public void OtherOrientationsShowTheLandscapePanel(string orientation)
    {
        Launch(orientation: orientation);
        Assert.NotNull(GameObject.Find("BgLandscape"));
        Assert.Null(GameObject.Find("BgPortrait"));
    }
}
