/// <summary>
/// Click sounds; each value indexes SoundManager.audioClips.
/// </summary>
public enum AudioClipType
{
    BUTTON_CLICKED,
}
