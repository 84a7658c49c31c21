/*
 * Runs the scripts as a console game: Main reads one command per line until end of input, "quit"
 * or a quit from the game, and hands each to Run. Run snapshots every object's on-screen state
 * through Remember, performs the command inside PlayerLoop.Guard so that a throw becomes an error
 * line, then prints the collected errors and one line for each state part that differs from the
 * snapshot. The scene builder that Start installs takes a fresh snapshot right after a scene is
 * built, so a load in the middle of a command reports only what Awake, Start and later frames
 * change in the new scene.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the scripts: opens the first scene, runs frames at 60 a second, hands typed
/// presses and taps to their handlers and prints what changed on screen. A button that is off takes
/// no press. The camera sees x -8.9..8.9 and y -5..5 (16:9, 10 units high): a tap reaches only an
/// object in that view.
/// </summary>
public static class Game
{
    /// <summary>
    /// The scene file Scenes/Loding.txt beside the program must exist, or Start throws when it
    /// loads this scene.
    /// </summary>
    public const string firstScene = "Loding";
    /// <summary>
    /// Snapshot keyed by object reference, so an object rebuilt under the same name counts as new
    /// and is printed in full.
    /// </summary>
    static readonly Dictionary<GameObject, string[]> before = new Dictionary<GameObject, string[]>();

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "playerprefs.txt");
        string line;
        // The loop ends on a quit from the game, on end of input or on a "quit" line;
        // Application.Quit then writes the saved settings through PlayerPrefs.Save.
        while (!Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Run(line.Trim());
        }
        Application.Quit();
    }

    public static void Start(string prefsFile)
    {
        // Clears a quit left by an earlier run, so Start can be called again in the same process.
        Application.quitting = false;
        PlayerPrefs.Open(prefsFile);
        // PlayerLoop.Load calls this after OnDestroy and after clearing the object list, but
        // before Awake, so the snapshot holds the scene as the file built it.
        PlayerLoop.sceneBuilder = name =>
        {
            Scenes.Build(name);
            Console.WriteLine("scene: " + name);
            Remember();
        };
        PlayerLoop.Load(firstScene);
    }

    /// <summary>Runs one typed command and prints the changes it made on screen.</summary>
    public static void Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (words[0] == "look")
        {
            foreach (GameObject gameObject in PlayerLoop.objects.Where(gameObject => gameObject.activeSelf))
            {
                string[] state = State(gameObject);
                // Part 0, the shown flag, is skipped, and parts that are null are left out; hidden
                // objects are not listed at all.
                Console.WriteLine(gameObject.name + string.Concat(state.Skip(1).Where(part => part != null).Select(part => " " + part)));
            }
            return;
        }
        Remember();
        // Any throw here, such as an unknown script name in Script or a missing second word, is
        // recorded under the command's text instead of ending the loop.
        PlayerLoop.Guard(() =>
        {
            if (words[0] == "wait")
            {
                // Seconds become whole frames at 60 a second: "wait 1.6" gives 96 frames and "wait
                // 0.1" gives 6; a quit stops the count early.
                for (int frames = (int)Math.Round(double.Parse(words[1]) / PlayerLoop.frameTime); frames > 0 && !Application.quitting; frames--)
                {
                    PlayerLoop.Frame();
                }
            }
            else
            {
                if (words[0] == "tap")
                {
                    MonoBehaviour script = Script(words[1]);
                    Vector3 place = script.transform.position;
                    if (Math.Abs(place.x) <= 8.9f && Math.Abs(place.y) <= 5f)
                    {
                        // Call does nothing when the script has no OnMouseDown.
                        PlayerLoop.Call(script, "OnMouseDown");
                    }
                    else
                    {
                        Console.WriteLine("nothing to tap: " + words[1]);
                    }
                }
                else if (words[0] == "key")
                {
                    // Any other key name clears the flag; the frame run below lets GetKeyDown see
                    // it, and Frame resets it at its end.
                    PlayerLoop.escapeDown = words[1] == "escape";
                }
                else
                {
                    string[] parts = words[0].Split('.');
                    MonoBehaviour script = Script(parts[0]);
                    // Only handlers listed on a "click:" line are gated; Find throws if the
                    // button's object does not exist, and the error is recorded.
                    if (Scenes.buttons.TryGetValue(words[0], out string button) && !Find(button).GetComponent<Button>().interactable)
                    {
                        Console.WriteLine("button off: " + button);
                    }
                    else
                    {
                        // "TextEvt_city.choiceBtn2" calls the public, parameterless choiceBtn2 on
                        // the first TextEvt_city; a missing method gives a NullReferenceException,
                        // recorded as an error.
                        script.GetType().GetMethod(parts[1], BindingFlags.Instance | BindingFlags.Public).Invoke(script, null);
                    }
                }
                // One frame after every non-wait command lets Start, Update, coroutines and a
                // requested scene load react before the changes are printed.
                PlayerLoop.Frame();
            }
        }, command);
        // Distinct keeps an error that repeats on every frame of a wait to a single line.
        foreach (string error in PlayerLoop.errors.Distinct())
        {
            Console.WriteLine("error: " + error);
        }
        PlayerLoop.errors.Clear();
        foreach (GameObject gameObject in PlayerLoop.objects)
        {
            string[] now = State(gameObject);
            // An object made during the command has no snapshot, so every non-null part prints,
            // starting with "+ name".
            string[] was = before.TryGetValue(gameObject, out string[] seen) ? seen : new string[now.Length];
            for (int i = 0; i < now.Length; i++)
            {
                if (now[i] != was[i])
                {
                    // Part 0 prints as "+ name" or "- name"; other parts print as "name part", or
                    // "name none" once the part has gone away.
                    Console.WriteLine(i == 0 ? now[0] + gameObject.name : gameObject.name + " " + (now[i] ?? "none"));
                }
            }
        }
        before.Clear();
    }

    /// <summary>Notes what each object shows now, so that the next command prints only what it changed.</summary>
    static void Remember()
    {
        foreach (GameObject gameObject in PlayerLoop.objects)
        {
            before[gameObject] = State(gameObject);
        }
    }

    public static MonoBehaviour Script(string name)
    {
        // Searches the behaviours of every object in list order and throws
        // InvalidOperationException when no type has that name.
        return PlayerLoop.Behaviours().First(behaviour => behaviour.GetType().Name == name);
    }

    public static GameObject Find(string name)
    {
        return PlayerLoop.objects.First(gameObject => gameObject.name == name);
    }

    /// <summary>What the screen shows of an object: shown or hidden, text, sprite, slider, button, place and turn.</summary>
    static string[] State(GameObject gameObject)
    {
        Vector3 place = gameObject.transform.position;
        // The stub's Quaternion keeps Euler degrees, so y is a turn in degrees.
        float turn = gameObject.transform.rotation.y;
        // Slots: 0 shown, 1 text, 2 sprite, 3 slider, 4 button, 5 place, 6 turn; a place of (2.04,
        // -4.5) prints "at 2.0,-4.5", and the origin prints nothing.
        string[] state =
        {
            gameObject.activeSelf ? "+ " : "- ", null, null, null, null,
            place.x != 0f || place.y != 0f ? "at " + place.x.ToString("0.0", CultureInfo.InvariantCulture) + "," + place.y.ToString("0.0", CultureInfo.InvariantCulture) : null,
            turn != 0f ? "turned " + turn.ToString(CultureInfo.InvariantCulture) : null,
        };
        foreach (Component component in gameObject.components)
        {
            switch (component)
            {
                case Text text:
                    // Newlines are escaped so that each change stays on one output line.
                    state[1] = "\"" + text.text.Replace("\n", "\\n") + "\"";
                    break;
                case Image image:
                    // A missing sprite shows as "[]"; an Image and a SpriteRenderer share slot 2,
                    // and the later component wins.
                    state[2] = "[" + image.sprite?.name + "]";
                    break;
                case SpriteRenderer renderer:
                    state[2] = "[" + renderer.sprite?.name + "]";
                    break;
                case Slider slider:
                    state[3] = "slider " + slider.value + "/" + slider.maxValue;
                    break;
                case Button button:
                    state[4] = button.interactable ? "(button on)" : "(button off)";
                    break;
            }
        }
        return state;
    }
}
