// Stand-in for Unity's SceneManager: here the host side of the one scene, holding its objects and
// running its frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public const float FrameTime = 1f / 32;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();

        /// <summary>
        /// One frame: Start for behaviours that have not had it, Update, coroutines, then the objects
        /// destroyed during the frame go.
        /// </summary>
        public static void RunFrame()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in Behaviours().ToList())
            {
                behaviour.Call("Update");
            }
            foreach (MonoBehaviour behaviour in Behaviours().ToList())
            {
                behaviour.ResumeCoroutines();
            }
            foreach (Object obj in destroyed.Where(o => o).ToList())
            {
                Object.DestroyImmediate(obj);
            }
            destroyed.Clear();
            Input.keysDown.Clear();
        }

        /// <summary>
        /// Runs frames for that many seconds.
        /// </summary>
        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += FrameTime)
            {
                RunFrame();
            }
        }

        // The behaviours on active objects that are still alive.
        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.alive);
        }

        /// <summary>
        /// Ends the run as closing the app does: every object goes, and time, input and the activity
        /// start anew. PlayerPrefs stay.
        /// </summary>
        public static void Restart()
        {
            foreach (GameObject gameObject in objects.ToList())
            {
                Object.DestroyImmediate(gameObject);
            }
            destroyed.Clear();
            Input.keysDown.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Application.quitRequested = false;
            com.unity3d.player.UnityPlayer.currentActivity = new com.unity3d.player.AdSdkActivity();
        }
    }
}
