/// <summary>
/// The kind of ad a caller asks SDKManager.AdShowRequest_Unity for.
/// </summary>
public enum ADSort
{
    BANNER,
    IMAGE,
    REWARD,
    FULLSCREENVIDEO,
}
