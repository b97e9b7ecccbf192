/*
 * Clicks the story buttons and checks how each story starts: the main and test stories at once,
 * the reward story only after the ad click on slot 101, and none when ads are off. The "look"
 * command prints the visible scene, so its Progress and Message labels can be read.
 */
using UnityEngine;
using Xunit;

public class StoryTests : PlayerTest
{
    [Fact]
    public void MainStoryStartsAtOnce()
    {
        Launch();
        // Time is stopped first to show that starting a story sets timeScale back to 1 and closes
        // the story, queen and result panels.
        Time.timeScale = 0;
        string output = Play("click StoryMain");
        Assert.Contains("[sound] click", output);
        Assert.Contains("SelectEvent: STORY_Main", output);
        Assert.Null(GameObject.Find("StoryPanel"));
        Assert.Null(GameObject.Find("Queen"));
        Assert.Null(GameObject.Find("Result"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TestButtonRequestsSlot3AndStartsAtOnce()
    {
        Launch();
        string output = Play("click StoryTest");
        Assert.Contains("[activity] UShowFullScreenVideo shows mix_full2", output);
        Assert.Contains("SelectEvent: STORY_Main", output);
    }

    [Fact]
    public void RewardStoryStartsOnceAfterTheAdClick()
    {
        Launch();
        Assert.Contains("[activity] UShowReward shows mix_reward", Play("click Story3_1"));
        Assert.NotNull(GameObject.Find("StoryPanel"));
        // The story starts from the ad click, not from the button click. After going back to the
        // stories list, a repeated click on 101 starts nothing.
        Assert.Contains("SelectEvent: STORY_3_1", Play("send SDKManager onAdClick 101"));
        Assert.Equal(StoryType.STORY_3_1, GameManager.Instance.curStory);
        Play("click Stories");
        Assert.DoesNotContain("SelectEvent", Play("send SDKManager onAdClick 101"));
        Assert.NotNull(GameObject.Find("StoryPanel"));
    }

    [Fact]
    public void WithoutAdsTheTipSaysNoResource()
    {
        Launch(sdk: "NORMAL");
        string output = Play("click Story3_1", "look");
        Assert.Contains("Message \"暂无资源\"", output);
        Assert.DoesNotContain("SelectEvent", output);
        Assert.NotNull(GameObject.Find("StoryPanel"));
    }

    [Fact]
    public void StoryLabelShowsSavedProgressOnEachEnable()
    {
        Launch();
        Assert.Contains("Progress \"0 / 10\"", Play("look"));
        StoryButton main = GameObject.Find("StoryMain").GetComponent<StoryButton>();
        Assert.False(main.show);
        // Setting curProgress turns show on. The label picks up the new value when the button is
        // enabled again, after leaving and then returning to the stories list.
        main.curProgress = 3;
        Assert.True(main.show);
        Play("click StoryMain", "click Stories");
        Assert.Contains("Progress \"3 / 10\"", Play("look"));
    }

    [Theory]
    [InlineData("Story3_1")]
    [InlineData("StoryTest")]
    public void LabelIsHiddenForStory3_1AndTestButtons(string button)
    {
        Launch();
        Assert.False(GameObject.Find(button).transform.Find("Progress").gameObject.activeSelf);
    }
}
