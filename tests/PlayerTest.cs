using System;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no saved PlayerPrefs, runs the player's scene and reads what it prints.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected PlayerTest()
    {
        Environment.SetEnvironmentVariable("PLAYER_PREFS", prefs);
        Console.SetOut(output);
    }

    /// <summary>
    /// Starts the game afresh with these settings, as the player does; saved PlayerPrefs stay.
    /// </summary>
    protected string Launch(string channel = null, string sdk = null, string platform = null, string orientation = null)
    {
        Environment.SetEnvironmentVariable("PLAYER_CHANNEL", channel);
        Environment.SetEnvironmentVariable("PLAYER_SDK", sdk);
        Environment.SetEnvironmentVariable("PLAYER_PLATFORM", platform);
        Environment.SetEnvironmentVariable("PLAYER_ORIENTATION", orientation);
        SceneManager.Restart();
        Player.Start();
        return Output();
    }

    protected string Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Player.Execute(line);
        }
        return Output();
    }

    // What was printed since the last call.
    protected string Output()
    {
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }
}
