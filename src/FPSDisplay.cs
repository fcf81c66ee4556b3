/*
 * Shows a smoothed frame time and frame rate in the top-left corner, on a GameObject that survives
 * scene loads.
 */
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
  float deltaTime = 0.0f;

    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

void Update()
    {
        // Moves the average 10% toward the latest frame time: 0.020 and a new 0.030 give 0.021.
        // Unscaled time keeps a changed timeScale from skewing it.
        deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, w, h * 2 / 100);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = h * 5 / 100;
        style.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
        float mseg = deltaTime * 1000.0f;
        // For example, 0.0167 s gives "16.7 ms (60 fps)".
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", mseg, fps);
        GUI.Label(rect, text, style);
    }
}
