using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the example, as a player would, and captures what it prints.
/// </summary>
static class Play
{
    /// <summary>Starts BreweryLevel with no saved settings.</summary>
    public static void Level()
    {
        PlayerPrefs.DeleteAll();
        Game.Load("BreweryLevel");
    }

    public static string Run(params string[] commands)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            foreach (var command in commands)
                Game.Execute(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    public static int Count(string text, string part) => text.Split(part).Length - 1;

    public static ResourceSettings Resources => ScriptableObjectManager.resourceSettings;

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
}
