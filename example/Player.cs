using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The example player: does Unity's part for the game. It builds the scene, runs the first frame,
/// then takes one input line at a time until input ends or the game quits.
/// </summary>
public static class Player
{
    public static void Main()
    {
        Start();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            try
            {
                Execute(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
            }
        }
    }

    public static void Start()
    {
        StoryScene.Build();
        SceneManager.RunFrame();
    }

    /// <summary>
    /// click NAME, key KEY, wait SECONDS, send OBJECT METHOD [MESSAGE] or look.
    /// </summary>
    public static void Execute(string line)
    {
        string[] words = line.Trim().Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        if (command == "look" && words.Length == 1)
        {
            Screen.Show();
        }
        else if (command == "click" && words.Length == 2)
        {
            GameObject target = GameObject.Find(words[1]);
            Button button = target ? target.GetComponent<Button>() : null;
            if (!button)
            {
                Console.WriteLine("No visible button " + words[1]);
                return;
            }
            button.onClick.Invoke();
            SceneManager.RunFrame();
        }
        else if (command == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            Input.PressKey(key);
            SceneManager.RunFrame();
        }
        else if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            SceneManager.Run(seconds);
        }
        else if (command == "send" && words.Length >= 3)
        {
            GameObject target = GameObject.Find(words[1]);
            if (!target)
            {
                Console.WriteLine("No object " + words[1]);
                return;
            }
            // UnitySendMessage always hands on a string.
            target.SendMessage(words[2], words.Length == 4 ? words[3] : "");
            SceneManager.RunFrame();
        }
        else
        {
            Console.WriteLine("Can't read: " + line);
        }
    }
}
