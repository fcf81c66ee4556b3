/*
 * Each Left Shift press fires a one-off camera shake with these settings, with no fade-in and a
 * fade-out over FadeOutTime seconds.
 */
using UnityEngine;

public class ShakeOnKeyPress : MonoBehaviour
{
    public float Magnitude = 2;
    public float Roughness = 10;
    public float FadeOutTime = 5;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftShift))
        {
            EZCameraShake.CameraShaker.Instance.ShakeOnce(Magnitude, Roughness, 0, FadeOutTime);
        }
    }
}
