// Stand-in for the Android side's com.unity3d.player.UnityPlayer: currentActivity is the game's
// activity of this run.
namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static AdSdkActivity currentActivity = new AdSdkActivity();
    }
}
