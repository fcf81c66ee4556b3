/*
 * Disable toggles Overlay's visibility and resumes time by setting Time.timeScale back to 1.
 */
using UnityEngine;

public class StartGameOverlay : MonoBehaviour
{
    public GameObject Overlay;
    public void Disable()
    {
        Overlay.SetActive(!Overlay.activeSelf);
        Time.timeScale = 1;
    }
}
