// Stand-in for Unity's Screen: the orientation from PLAYER_ORIENTATION (default Portrait); Show
// prints the visible objects with their Texts in place of the device's screen.
using System;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Screen
    {
        public static ScreenOrientation orientation => Enum.Parse<ScreenOrientation>(Environment.GetEnvironmentVariable("PLAYER_ORIENTATION") ?? "Portrait");

        /// <summary>
        /// Host side: one visible object a line, indented under its parent.
        /// </summary>
        public static void Show()
        {
            foreach (GameObject root in SceneManager.objects.Where(o => o.transform.parent == null).ToList())
            {
                Show(root, "");
            }
        }

        static void Show(GameObject gameObject, string indent)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            Text text = gameObject.GetComponent<Text>();
            Console.WriteLine(indent + gameObject.name + (text ? " \"" + text.text + "\"" : ""));
            foreach (Transform child in gameObject.transform.children)
            {
                Show(child.gameObject, indent + "  ");
            }
        }
    }
}
