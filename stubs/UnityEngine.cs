// Stand-in for the Unity engine (UnityEngine): the objects, components, saved settings and player
// loop that the scripts in src/ call, with only the members they use. Not Unity itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            PlayerLoop.objects.Add(this);
        }

        /// <summary>
        /// Unity's SetActive(false) also stops the object's coroutines and sends OnDisable; this
        /// stub only flips the flag, so Frame goes on stepping those coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>The scene's objects carry the components the scripts use: the first call makes it.</summary>
        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        /// <summary>
        /// Unity returns null when no matching component exists, but this stub adds and returns a
        /// new one.
        /// </summary>
        public Component GetComponent(Type type)
        {
            foreach (Component component in components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return AddComponent(type);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Routine> routines = new List<Routine>();
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Routine running = new Routine { body = routine };
            routines.Add(running);
            running.Step();
            return new Coroutine();
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)method.Invoke(this, null));
        }
    }

    public sealed class Coroutine
    {
    }

    internal sealed class Routine
    {
        public IEnumerator body;
        public float resumeAt;
        public int resumeFrame;
        public bool done;

        public void Step()
        {
            done = true; // stays done if the body throws
            done = !body.MoveNext();
            if (done)
            {
                return;
            }
            resumeFrame = PlayerLoop.frame + 1;
            // Anything other than WaitForSeconds, such as an AsyncOperation or another Coroutine,
            // resumes on the next frame here, whereas Unity waits for it to complete.
            resumeAt = body.Current is WaitForSeconds wait ? PlayerLoop.time + wait.seconds : 0f;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Rotate(Vector3 eulers)
        {
            rotation = Quaternion.Euler(rotation.x + eulers.x, rotation.y + eulers.y, rotation.z + eulers.z);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>Kept as Euler angles in degrees, which is all the scripts set and turn.</summary>
    public struct Quaternion
    {
        public float x, y, z;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { x = x % 360f, y = y % 360f, z = z % 360f };
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool mute;

        /// <summary>
        /// Unity plays the clip; this stub's empty body makes no sound and changes no state.
        /// </summary>
        public void Play()
        {
        }
    }

    public sealed class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>
        /// The key argument is ignored, so every key reports the escape flag, unlike Unity, which
        /// checks the key asked for.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => PlayerLoop.escapeDown;

        public static bool GetKeyDown(string name) => name == "escape" && PlayerLoop.escapeDown;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
        public static int sleepTimeout;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>
        /// Unity's float Range can return max itself; NextDouble stays below 1, so this stub never
        /// does.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool quitting;

        /// <summary>
        /// Unity ends the player; this stub only sets a flag, which the host's read loop and waits
        /// check.
        /// </summary>
        public static void Quit()
        {
            quitting = true;
            PlayerPrefs.Save();
        }
    }

    /// <summary>Reads src/Resources/&lt;name&gt;.txt, which the build copies beside the program.</summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }
    }

    /// <summary>Saved settings, kept in a plain text file (one "type key value" line each) that Save writes.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file = "playerprefs.txt";
        static bool loaded;

        /// <summary>Stand-in only: the host names the file that holds the saved game.</summary>
        public static void Open(string path)
        {
            file = path;
            values.Clear();
            loaded = true;
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t', 3);
                if (parts.Length < 3)
                {
                    continue;
                }
                values[parts[1]] = parts[0] == "i" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                    : parts[0] == "f" ? float.Parse(parts[2], CultureInfo.InvariantCulture)
                    : (object)parts[2];
            }
        }

        static T Get<T>(string key, T defaultValue)
        {
            if (!loaded)
            {
                Open(file);
            }
            return values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
        }

        static void Set(string key, object value)
        {
            if (!loaded)
            {
                Open(file);
            }
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        public static void Save()
        {
            if (!loaded)
            {
                return;
            }
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
                lines.Add(type + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(file, lines);
        }
    }

    /// <summary>
    /// Stand-in only: the loop the engine runs. Start once, then Update every frame, on the behaviours
    /// of active objects; coroutines stepped after them; a scene load at the end of the frame, after
    /// OnDestroy on the old scene's behaviours.
    /// </summary>
    public static class PlayerLoop
    {
        public const float frameTime = 1f / 60f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> errors = new List<string>();
        /// <summary>Set by the host: builds the named scene's objects.</summary>
        public static Action<string> sceneBuilder;
        public static string scene;
        public static bool escapeDown;
        public static int frame;
        public static float time;
        static string pendingScene;
        static AsyncOperation pendingLoad;

        public static AsyncOperation RequestLoad(string name)
        {
            pendingScene = name;
            pendingLoad = new AsyncOperation();
            return pendingLoad;
        }

        public static void Load(string name)
        {
            pendingScene = null;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Call(behaviour, "OnDestroy");
            }
            objects.Clear();
            scene = name;
            sceneBuilder(name);
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                // Unity skips Awake on objects that start inactive until they are first activated;
                // this stub calls Awake on every behaviour at load.
                Call(behaviour, "Awake");
            }
        }

        public static void Frame()
        {
            frame++;
            time += frameTime;
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                foreach (Routine routine in behaviour.routines.ToArray())
                {
                    if (!routine.done && frame >= routine.resumeFrame && time >= routine.resumeAt)
                    {
                        Guard(routine.Step, behaviour.GetType().Name);
                    }
                }
                behaviour.routines.RemoveAll(routine => routine.done);
            }
            escapeDown = false;
            if (pendingScene != null)
            {
                AsyncOperation load = pendingLoad;
                Load(pendingScene);
                load.isDone = true;
            }
        }

        /// <summary>Sends a message such as OnMouseDown to a behaviour, as the engine does.</summary>
        public static void Call(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                Guard(() => method.Invoke(behaviour, null), behaviour.GetType().Name + "." + message);
            }
        }

        /// <summary>Runs a step of the game; what it throws is kept as an error and the game goes on.</summary>
        public static void Guard(Action action, string where)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                errors.Add(where + ": " + inner.GetType().Name + ": " + inner.Message);
            }
        }

        public static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects)
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            return behaviours;
        }
    }
}
