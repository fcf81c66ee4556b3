// Stand-in for the Unity engine, not Unity itself: the UI widgets, scene loading and the audio mixer
// that src/ calls. Nothing is drawn or heard; the host clicks buttons and reads values back.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    /// <summary>
    /// The host wires onClick as the scene would and sends clicks with Click; only an interactable
    /// button on an active object reacts.
    /// </summary>
    public class Button : Behaviour
    {
        public bool interactable = true;
        public Action onClick;

        public void Click()
        {
            if (interactable && gameObject.activeInHierarchy && onClick != null)
            {
                onClick();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// A load takes effect at the end of the frame (Host.Frame).
    /// </summary>
    public static class SceneManager
    {
        internal static string pending;
        internal static string active = "";

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }
    }
}

namespace UnityEngine.Audio
{
    /// <summary>
    /// SetFloat records the exposed parameter, and GetFloat reads it back.
    /// </summary>
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return parameters.TryGetValue(name, out value);
        }
    }
}
