// What every test shares: an empty stand-in at the start, prefs saved to a temp file, frames of
// 1/30 s as a phone runs them, and the scene's wiring of a component's fields.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected const float FrameTime = 1 / 30f;

    protected SceneTest()
    {
        Host.Reset();
        Host.prefsFile = Path.Combine(Path.GetTempPath(), "stand-in-tests-playerprefs");
        PlayerPrefs.DeleteAll();
    }

    protected static void Run(float seconds)
    {
        for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0; frames--)
        {
            Host.Frame(FrameTime);
        }
    }

    /// <summary>
    /// Adds T on a new object and fills its empty public fields as the scene would: with a new
    /// object (hidden until code shows it), component, sprite, clip or mixer named after the field.
    /// </summary>
    protected static T Place<T>() where T : Component
    {
        T component = new GameObject(typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields())
        {
            Type type = field.FieldType;
            if (field.IsStatic || field.GetValue(component) != null || !typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                continue;
            }
            GameObject holder = new GameObject(field.Name);
            holder.SetActive(type != typeof(GameObject));
            object value = type == typeof(GameObject) ? holder
                : type == typeof(Transform) ? holder.transform
                : typeof(Component).IsAssignableFrom(type) ? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(holder, null)
                : Activator.CreateInstance(type);
            ((UnityEngine.Object)value).name = field.Name;
            field.SetValue(component, value);
        }
        return component;
    }
}
