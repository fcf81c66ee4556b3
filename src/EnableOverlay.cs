/*
 * Pressing Escape or calling Enable flips Overlay between active and inactive each time.
 */
using UnityEngine;

public class EnableOverlay : MonoBehaviour
{
    public GameObject Overlay;
    public void Enable()
    {
        Overlay.SetActive(!Overlay.activeSelf);
    }
 
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Enable();
        }
    }
}
