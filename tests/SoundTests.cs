/*
 * Checks SoundManager's music, the mute that the Music button toggles and PlayerPrefs keep across
 * launches, the single-instance rule, and the click sound that SoundButton plays.
 */
using UnityEngine;
using Xunit;

public class SoundTests : PlayerTest
{
    [Fact]
    public void MusicPlaysAndTheMusicButtonTogglesItsMute()
    {
        string output = Launch();
        Assert.Contains("[sound] music", output);
        Assert.DoesNotContain("muted", output);
        Assert.Contains("[sound] SoundManager muted", Play("click Music"));
        Assert.Contains("[sound] SoundManager unmuted", Play("click Music"));
        SoundManager.Instance.ChangeStatus(true);
        Assert.True(GameObject.Find("SoundManager").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void MuteSurvivesARestart()
    {
        Launch();
        Play("click Music");
        // Launch reloads the scene while saved prefs stay, so the earlier mute comes back.
        // ChangeStatus(false) is saved the same way.
        Assert.Contains("[sound] music (muted)", Launch());
        SoundManager.Instance.ChangeStatus(false);
        Assert.DoesNotContain("(muted)", Launch());
    }

    [Fact]
    public void ASecondSoundManagerIsDestroyed()
    {
        Launch();
        SoundManager first = SoundManager.Instance;
        GameObject copy = new GameObject("Copy");
        copy.AddComponent<SoundManager>();
        // The copy's GameObject is destroyed at once, so it tests false, and Instance stays the
        // first manager.
        Assert.False(copy);
        Assert.Same(first, SoundManager.Instance);
    }

    [Fact]
    public void SoundButtonPlaysTheClick()
    {
        Launch();
        Assert.Contains("[sound] click", Play("click Sound"));
    }

    [Fact]
    public void ClickIsSilentWhenMutedAndWithoutAButton()
    {
        Launch();
        string output = Play("click Music", "click Sound");
        Assert.Contains("Audio is Mute", output);
        Assert.DoesNotContain("[sound] click", output);

        // A SoundButton with no Button beside it has nothing to click, so it prints nothing, not
        // even an error.
        new GameObject("Plain").AddComponent<SoundButton>();
        Assert.Empty(Play("wait 0.1"));
    }
}
