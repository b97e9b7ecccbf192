/// <summary>
/// AD builds talk to the activity's ad SDK; NORMAL builds have none.
/// </summary>
public enum SDKType
{
    AD,
    NORMAL,
}
