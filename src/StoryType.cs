/// <summary>
/// The stories; the names are part of the saved progress keys.
/// </summary>
public enum StoryType
{
    STORY_Main,
    STORY_3_1,
}
