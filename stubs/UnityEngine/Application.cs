// Stand-in for Unity's Application: the platform from PLAYER_PLATFORM (default Android); quitting
// and opening a URL are only printed.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform => Enum.Parse<RuntimePlatform>(Environment.GetEnvironmentVariable("PLAYER_PLATFORM") ?? "Android");

        /// <summary>
        /// Host side: set once Quit was called.
        /// </summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }
}
