// Stand-in for the Unity engine, not Unity itself: prefs, application, math, GUI, media, physics
// messages and the Android bridge, as src/ calls them. Nothing is drawn, played or sent anywhere:
// each call records what was asked so the host can read it back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Values live in memory; Save writes them to Host.prefsFile, which the next run reads back.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = Load();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        /// <summary>
        /// One line a key: the key, "i" or "s" for its type, and the value, split by tabs.
        /// </summary>
        public static void Save()
        {
            File.WriteAllLines(Host.prefsFile, values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
        }

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (File.Exists(Host.prefsFile))
            {
                foreach (string[] line in File.ReadAllLines(Host.prefsFile).Select(l => l.Split('\t', 3)).Where(l => l.Length == 3))
                {
                    loaded[line[0]] = line[1] == "i" ? int.Parse(line[2]) : line[2];
                }
            }
            return loaded;
        }
    }

    public enum SystemLanguage
    {
        English, Portuguese
    }

    /// <summary>
    /// systemLanguage and identifier are set by the host; Quit and OpenURL only record what was asked.
    /// </summary>
    public static class Application
    {
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static string identifier = "com.example.game";
        public static string openedURL;
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Mathf
    {
        public static float Clamp01(float value)
        {
            return Math.Clamp(value, 0f, 1f);
        }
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

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        /// <summary>
        /// True when the two are less than 1e-5 apart, as Unity documents.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return Distance(a, b) < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }

        internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        /// <summary>
        /// Moves at most maxDistanceDelta towards target, and returns target itself once within reach.
        /// </summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 toTarget = target - current;
            float distance = toTarget.magnitude;
            return distance <= maxDistanceDelta || distance == 0 ? target : current + toTarget * (maxDistanceDelta / distance);
        }

        /// <summary>
        /// A critically damped spring over Time.deltaTime that reaches the target in about smoothTime.
        /// </summary>
        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float omega = 2f / smoothTime, step = omega * Time.deltaTime;
            float decay = 1f / (1f + step + 0.48f * step * step + 0.235f * step * step * step);
            Vector3 change = current - target;
            Vector3 pull = (currentVelocity + change * omega) * Time.deltaTime;
            currentVelocity = (currentVelocity - pull * omega) * decay;
            return target + (change + pull) * decay;
        }
    }

    /// <summary>
    /// Nothing is drawn, so a colour and a rectangle hold nothing.
    /// </summary>
    public struct Color
    {
        public Color(float r, float g, float b, float a)
        {
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public enum TextAnchor
    {
        UpperLeft
    }

    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>
    /// Label records the text drawn last, in drawn.
    /// </summary>
    public static class GUI
    {
        public static string drawn;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            drawn = text;
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    /// <summary>
    /// PlayOneShot records the clips played, in played.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played.Add(clip);
        }
    }

    /// <summary>
    /// Physics is not simulated: the host hands a Collision to OnCollisionEnter through SendMessage.
    /// </summary>
    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collider : Component
    {
    }

    /// <summary>
    /// The Android bridge: records each call made on the object, in calls; nothing leaves the process.
    /// Intent's constants are Android's own strings, and createChooser returns an object whose args
    /// hold the intent and the title.
    /// </summary>
    public class AndroidJavaObject
    {
        internal static AndroidJavaObject currentActivity;
        static readonly Dictionary<string, string> constants = new Dictionary<string, string>
        {
            { "ACTION_SEND", "android.intent.action.SEND" },
            { "EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
            { "EXTRA_TEXT", "android.intent.extra.TEXT" },
        };

        readonly string className;
        public readonly object[] args;
        public readonly List<(string method, object[] args)> calls = new List<(string method, object[] args)>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            this.args = args;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add((methodName, args));
        }

        /// <summary>
        /// Returns the object itself where an object is asked for, as Intent's builder methods do.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return this is T ? (T)(object)this : default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(fieldName == "currentActivity" ? currentActivity : (object)constants[fieldName]);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return methodName == "createChooser" ? (T)(object)new AndroidJavaObject(className, args) : default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
