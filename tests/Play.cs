using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's own scenes and loop with the player's commands.</summary>
static class Play
{
    /// <summary>Starts at Splash, lets the test save values, then waits for the main menu.</summary>
    public static void Menu(Action saved = null)
    {
        Host.Start();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        saved?.Invoke();
        Host.Execute("wait 5");
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (string command in commands)
                Host.Execute(command);
        }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static T Get<T>(string name) where T : class { return Host.Find<T>(name); }

    public static bool Active(string name) { return Get<Transform>(name) != null; }

    public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
}
