/*
 * Builds a scene from its text file in two passes: the first reads every line into lists and a map
 * of "key = value" entries, and the second creates the objects. Objects are made on demand by name
 * through Named, so any name used on any line gets one object per build, and each new object joins
 * PlayerLoop.objects. Script components are added first, then their serializable fields are filled
 * by reflection through Part, and only after that are the hidden, off, at and text lines applied.
 * Part shares game objects and components by name, but gives each asset-typed field a new instance
 * every time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Builds a scene from src/Scenes/&lt;name&gt;.txt as the editor would: the scripts placed in it,
/// their Inspector values, and one shared object for each engine-type field, named after the field.
/// Lines: "scripts: A B", "hidden: a b", "off: a b" (buttons that start off),
/// "at: a x,y b x,y" (starting places), "click: button Script.method ..." (the handlers wired to a
/// button, which a press reaches only while it is on), "Script.field = value" (an array's length,
/// its comma-separated numbers or names, or the object a field points at), "text = words" (a Text's
/// starting words).
/// </summary>
public static class Scenes
{
    /// <summary>The scene's button for each handler named on a "click:" line.</summary>
    public static readonly Dictionary<string, string> buttons = new Dictionary<string, string>();

    public static void Build(string name)
    {
        // The map is static, so it is emptied here to keep a previous scene's buttons from gating
        // handlers.
        buttons.Clear();
        // Holds the last button word across a line and across later click lines: "click: okBtn
        // A.ok B.ok" maps both handlers to okBtn.
        string button = null;
        List<string> scripts = new List<string>();
        List<string> hidden = new List<string>();
        List<string> off = new List<string>();
        List<string> places = new List<string>();
        Dictionary<string, string> values = new Dictionary<string, string>();
        foreach (string raw in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Scenes", name + ".txt")))
        {
            string line = raw.Trim();
            // Blank lines match no branch below and are skipped as well.
            if (line.StartsWith("#"))
            {
                continue;
            }
            if (line.StartsWith("scripts:"))
            {
                // The numbers cut off the directive's own prefix: "scripts:" is 8 characters.
                scripts.AddRange(Words(line.Substring(8)));
            }
            else if (line.StartsWith("hidden:"))
            {
                hidden.AddRange(Words(line.Substring(7)));
            }
            else if (line.StartsWith("off:"))
            {
                off.AddRange(Words(line.Substring(4)));
            }
            else if (line.StartsWith("at:"))
            {
                places.AddRange(Words(line.Substring(3)));
            }
            else if (line.StartsWith("click:"))
            {
                foreach (string word in Words(line.Substring(6)))
                {
                    if (word.Contains('.'))
                    {
                        buttons[word] = button;
                    }
                    else
                    {
                        button = word;
                    }
                }
            }
            else if (line.Contains('='))
            {
                // The key is the text before the first '=' and the value is everything after it; a
                // later line with the same key replaces an earlier one.
                values[line.Split('=')[0].Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        GameObject Named(string objectName)
        {
            if (!objects.TryGetValue(objectName, out GameObject found))
            {
                found = objects[objectName] = new GameObject(objectName);
            }
            return found;
        }
        // A GameObject field gets the named object, and a component field gets that object's
        // component, which GetComponent adds if it is missing. Any other engine type gets a new
        // instance named for the value on every call.
        object Part(Type type, string objectName)
        {
            if (type == typeof(GameObject))
            {
                return Named(objectName);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return Named(objectName).GetComponent(type);
            }
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = objectName;
            return asset;
        }

        List<MonoBehaviour> placed = new List<MonoBehaviour>();
        foreach (string script in scripts)
        {
            // Script types are looked up by name in the assembly that holds upgrade; an unknown
            // name gives null, and creating the component then throws.
            placed.Add((MonoBehaviour)Named(script).AddComponent(typeof(upgrade).Assembly.GetType(script)));
        }
        foreach (MonoBehaviour behaviour in placed)
        {
            // DeclaredOnly leaves fields inherited from a base script unfilled.
            foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                {
                    continue;
                }
                values.TryGetValue(behaviour.GetType().Name + "." + field.Name, out string value);
                Type type = field.FieldType;
                // "1, 2,3" gives [1, 2, 3], and a field with no line gets an empty array.
                if (type == typeof(int[]))
                {
                    field.SetValue(behaviour, List(value).Select(int.Parse).ToArray());
                }
                else if (type == typeof(string[]))
                {
                    field.SetValue(behaviour, List(value).ToArray());
                }
                else if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
                {
                    // Here the value is a length: "Script.spr_eats = 7" makes seven elements named
                    // spr_eats[0] to spr_eats[6], so scripts whose fields share a name share these
                    // objects.
                    Array array = Array.CreateInstance(type.GetElementType(), value == null ? 0 : int.Parse(value, CultureInfo.InvariantCulture));
                    for (int i = 0; i < array.Length; i++)
                    {
                        array.SetValue(Part(type.GetElementType(), field.Name + "[" + i + "]"), i);
                    }
                    field.SetValue(behaviour, array);
                }
                else if (typeof(Object).IsAssignableFrom(type))
                {
                    // Without a line the field points at an object named after the field itself;
                    // fields of other types, such as numbers and strings, keep their initializers.
                    field.SetValue(behaviour, Part(type, value ?? field.Name));
                }
            }
        }
        foreach (string objectName in hidden)
        {
            Named(objectName).SetActive(false);
        }
        foreach (string objectName in off)
        {
            // A name listed here with no Button is given one, which is then turned off.
            Named(objectName).GetComponent<Button>().interactable = false;
        }
        // Words come in pairs: "at: leaf 1.5,-2 cat 0,3" puts leaf at (1.5, -2, 0); an unpaired
        // last word is ignored.
        for (int i = 0; i + 1 < places.Count; i += 2)
        {
            float[] place = List(places[i + 1]).Select(number => float.Parse(number, CultureInfo.InvariantCulture)).ToArray();
            Named(places[i]).transform.position = new Vector3(place[0], place[1], 0f);
        }
        // A key without a dot names an object: "talkTxt = hi" sets talkTxt's Text to "hi".
        foreach (KeyValuePair<string, string> text in values.Where(pair => !pair.Key.Contains('.')))
        {
            Named(text.Key).GetComponent<Text>().text = text.Value;
        }
    }

    static string[] Words(string text) => text.Split(' ', StringSplitOptions.RemoveEmptyEntries);

    /// <summary>
    /// Null input, such as a field that has no line, gives an empty sequence.
    /// </summary>
    static IEnumerable<string> List(string text) => (text ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(item => item.Trim());
}
