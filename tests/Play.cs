using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's own scenes and loop with the player's commands.</summary>
static class Play
{
    /// <summary>Starts at Splash, lets the test save values, then waits for the main menu and its
    /// first frame.</summary>
    public static void Menu(Action saved = null)
    {
        Host.Start();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        for (int i = 0; i < 3; i++)
            Network(i).hasAds = true;
        saved?.Invoke();
        Host.Execute("wait 5.02");
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public static string Do(params string[] commands)
    {
        return Printed(() => Array.ForEach(commands, Host.Execute));
    }

    public static string Printed(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { action(); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    /// <summary>The stand-in ad network at that place in the lists (Admob, UnityAds, Chartboost).</summary>
    public static StandInAdNetwork Network(int i)
    {
        return (StandInAdNetwork)Advertisements.Instance.GetBannerAdvertisers()[i].advertiserScript;
    }

    /// <summary>Opens a level from level selection, every level unlocked.</summary>
    public static void Level(int level, Action saved = null)
    {
        Menu(() =>
        {
            PlayerPrefs.SetInt(Constants.Unlocked_levels, 49);
            saved?.Invoke();
        });
        Do("click Play", "wait 1", "click \"Level " + level + "\"");
    }

    public static GamePlay Game { get { return Get<GamePlay>("GamePlay"); } }

    /// <summary>The entries customer n asks for, read from its active bubbles.</summary>
    public static string[] Order(int n)
    {
        Transform bubbles = Get<Transform>("Bubbles " + n);
        return bubbles == null ? new string[0] : Enumerable.Range(0, bubbles.childCount).Select(bubbles.GetChild)
            .SelectMany(b => Enumerable.Range(0, b.childCount).Select(b.GetChild))
            .Where(e => e.gameObject.activeSelf).Select(e => e.name).ToArray();
    }

    /// <summary>Cooks a burger of that kind on the next free pan and puts it on plate n.</summary>
    public static void MakeBurger(string kind, int n = 1)
    {
        Do("click Burger", "click \"Burger Patty\"", "wait 2.1");
        Do("drag \"" + new[] { 1, 2, 3 }.Select(p => p + " patty 2").First(Active) + "\" \"Plate " + n + "\"");
        if (kind == "leaf burger" || kind == "full burger")
            Do("drag Leaf \"Plate " + n + "\"");
        if (kind == "tomato burger" || kind == "full burger")
            Do("drag tomato \"Plate " + n + "\"");
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
    }

    public static T Get<T>(string name) where T : class { return Host.Find<T>(name); }

    public static bool Active(string name) { return Get<Transform>(name) != null; }

    public static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
}
