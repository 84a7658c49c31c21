using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game the host's way on a fresh saved game, and reads the screen.</summary>
static class Play
{
    public static StringWriter output;

    /// <summary>Opens the first scene with these saved values, then runs a second of frames.</summary>
    public static void Start(params (string key, object value)[] saved)
    {
        output = new StringWriter();
        Console.SetOut(output);
        Game.Start(Path.GetTempFileName());
        foreach ((string key, object value) in saved)
        {
            if (value is string text)
            {
                PlayerPrefs.SetString(key, text);
            }
            else
            {
                PlayerPrefs.SetInt(key, (int)value);
            }
        }
        Game.Run("wait 1");
    }

    /// <summary>Runs typed commands, one a line, and returns what the host printed.</summary>
    public static string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Game.Run(command);
        }
        Assert.DoesNotContain("error:", output.ToString());
        return output.ToString();
    }

    public static string Text(string name) => Game.Find(name).GetComponent<Text>().text;

    public static bool Shown(string name) => Game.Find(name).activeSelf;

    public static string Sprite(string name) => Game.Find(name).GetComponent<SpriteRenderer>().sprite?.name;

    public static int Saved(string key) => PlayerPrefs.GetInt(key);

    /// <summary>A saved time, as the scripts write it, this many minutes ago.</summary>
    public static string Ago(double minutes) => DateTime.Now.AddMinutes(-minutes).ToString();
}
