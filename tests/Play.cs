using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game the host's way on a fresh saved game, and reads the screen.</summary>
static class Play
{
    public static StringWriter output;
    static string file;
    /// <summary>The scripts' static fields as a fresh start has them, put back for every game.</summary>
    static readonly List<(FieldInfo field, object value)> statics = new List<(FieldInfo, object)>();

    static Play()
    {
        foreach (Type type in typeof(upgrade).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsInitOnly && !field.IsLiteral)
                {
                    statics.Add((field, field.GetValue(null)));
                }
            }
        }
    }

    /// <summary>Starts a new game in the room with these saved values.</summary>
    public static void Start(params (string key, object value)[] saved) => Open("Main", saved);

    /// <summary>Opens the first scene, or the one named, with these saved values, then runs 0.6 s of frames.</summary>
    public static void Open(string scene, params (string key, object value)[] saved)
    {
        Fresh();
        output = new StringWriter();
        Console.SetOut(output);
        file = Path.GetTempFileName();
        Game.Start(file);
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
        if (scene != "Main")
        {
            PlayerLoop.Load(scene);
        }
        Game.Run("wait 0.6");
        Assert.DoesNotContain("error:", output.ToString());
    }

    /// <summary>Puts the scripts' static fields back as a new process has them.</summary>
    public static void Fresh()
    {
        foreach ((FieldInfo field, object value) in statics)
        {
            field.SetValue(null, value);
        }
    }

    /// <summary>Quits as the game does and starts it again on the same saved game.</summary>
    public static void Restart()
    {
        Application.Quit();
        Game.Start(file);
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

    /// <summary>The last place the host printed for an object ("name at x,y"), or null.</summary>
    public static (float x, float y)? At(string printed, string name)
    {
        MatchCollection places = Regex.Matches(printed, "^" + Regex.Escape(name) + " at (-?[0-9.]+),(-?[0-9.]+)\\r?$", RegexOptions.Multiline);
        if (places.Count == 0)
        {
            return null;
        }
        Match last = places[places.Count - 1];
        return (float.Parse(last.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), float.Parse(last.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>Whether a printed place lies in the camera's view, where a tap reaches, rounding aside.</summary>
    public static bool InView((float x, float y)? place) => place != null && Math.Abs(place.Value.x) < 8.9f && Math.Abs(place.Value.y) < 5f;

    public static string Text(string name) => Game.Find(name).GetComponent<Text>().text;

    public static bool Shown(string name) => Game.Find(name).activeSelf;

    public static bool Enabled(string name) => Game.Find(name).GetComponent<Button>().interactable;

    public static string Sprite(string name) => Game.Find(name).GetComponent<SpriteRenderer>().sprite?.name;

    public static int Saved(string key) => PlayerPrefs.GetInt(key);

    /// <summary>A saved time, as the scripts write it, this many minutes ago.</summary>
    public static string Ago(double minutes) => DateTime.Now.AddMinutes(-minutes).ToString();
}
