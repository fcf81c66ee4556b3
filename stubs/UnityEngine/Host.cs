// Stand-in for the Unity engine, not Unity itself: the frame loop that plays the engine's part
// (lifecycle messages, fixed steps, invokes, coroutines, keys, scene loads), with Time and Input.
// Host is the stand-in's own host-side API, for the example and the tests; Unity has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        const float FixedStep = 0.02f;
        const double Epsilon = 1e-4;

        /// <summary>
        /// Where PlayerPrefs.Save writes and where the prefs are read back from on the next run.
        /// </summary>
        public static string prefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".unity-stand-in-playerprefs");

        /// <summary>
        /// Called with the scene's name once a load has emptied the scene, so the host can build it.
        /// </summary>
        public static Action<string> onSceneLoad;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly List<Invoke> invokes = new List<Invoke>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static double fixedTime;
        static int frameCount;

        class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public float rate;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
            public int frame;
        }

        /// <summary>
        /// Forgets every object, invoke, coroutine, key and record, and starts time again.
        /// PlayerPrefs are cleared apart, with DeleteAll.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            keys.Clear();
            invokes.Clear();
            routines.Clear();
            onSceneLoad = null;
            fixedTime = 0;
            frameCount = 0;
            Time.timeScale = 1;
            Time.now = Time.sinceLoad = 0;
            SceneManager.pending = null;
            SceneManager.active = "";
            Application.systemLanguage = SystemLanguage.English;
            Application.openedURL = null;
            Application.quitRequested = false;
            GUI.drawn = null;
            AndroidJavaObject.currentActivity = new AndroidJavaObject("android.app.Activity");
        }

        /// <summary>
        /// Holds the key down for the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        /// <summary>
        /// Runs one frame of the given length in seconds, in Unity's order.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.sinceLoad += Time.deltaTime;

            foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }

            float deltaTime = Time.deltaTime;
            for (fixedTime += deltaTime; fixedTime + Epsilon >= FixedStep; fixedTime -= FixedStep)
            {
                Time.deltaTime = FixedStep;
                SendAll("FixedUpdate");
            }
            Time.deltaTime = deltaTime;

            SendAll("Update");
            foreach (Invoke invoke in invokes.ToArray())
            {
                while (invoke.due <= Time.now + Epsilon && invokes.Contains(invoke) && invoke.owner.gameObject.activeInHierarchy)
                {
                    invoke.due += invoke.rate;
                    Send(invoke.owner, invoke.method);
                }
            }
            ResumeRoutines(false);
            SendAll("LateUpdate");
            SendAll("OnGUI");
            ResumeRoutines(true);

            keys.Clear();
            if (SceneManager.pending != null)
            {
                LoadScene();
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, message);
                }
            }
        }

        internal static void Send(Component target, string method, params object[] args)
        {
            (Type, string) key = (target.GetType(), method);
            MethodInfo info;
            if (!methods.TryGetValue(key, out info))
            {
                info = methods[key] = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (info != null)
            {
                info.Invoke(target, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
            }
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            invokes.Add(new Invoke { owner = owner, method = method, due = Time.now + time, rate = rate });
        }

        /// <summary>
        /// Runs the routine up to its first yield, as Unity does, then resumes it from the frame loop:
        /// null waits one frame, WaitForSeconds scaled seconds, WaitForEndOfFrame the frame's end.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        static void Step(Routine routine)
        {
            routines.Remove(routine);
            if (routine.body.MoveNext())
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                routine.due = Time.now + (wait == null ? 0 : wait.seconds);
                routine.frame = frameCount;
                routines.Add(routine);
            }
        }

        static void ResumeRoutines(bool endOfFrame)
        {
            foreach (Routine routine in routines.ToArray())
            {
                bool due = routine.body.Current is WaitForEndOfFrame ? endOfFrame
                    : !endOfFrame && routine.frame < frameCount && routine.due <= Time.now + Epsilon;
                if (due && routines.Contains(routine) && routine.owner.gameObject.activeInHierarchy)
                {
                    Step(routine);
                }
            }
        }

        /// <summary>
        /// Empties the scene of all but the objects kept by DontDestroyOnLoad, with their invokes
        /// and coroutines, then lets the host build the new one.
        /// </summary>
        static void LoadScene()
        {
            string scene = SceneManager.pending;
            SceneManager.pending = null;
            objects.RemoveAll(o => !Root(o).kept);
            invokes.RemoveAll(i => !objects.Contains(i.owner.gameObject));
            routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
            Time.sinceLoad = 0;
            SceneManager.active = scene;
            if (onSceneLoad != null)
            {
                onSceneLoad(scene);
            }
        }

        static GameObject Root(GameObject o)
        {
            return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float unscaledDeltaTime;
        internal static double now, sinceLoad;

        public static float timeSinceLevelLoad { get { return (float)sinceLoad; } }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keys.Contains(key);
        }
    }

    public enum KeyCode
    {
        R, Escape, LeftShift, UpArrow, DownArrow, RightArrow, LeftArrow,
        Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }
}
