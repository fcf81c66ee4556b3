/*
 * Keeps one reusable shake silent until a Player-tagged collider enters this trigger, then fades
 * it in over 1 second and out over 3 seconds on exit; DeleteOnInactive false keeps it from being
 * discarded while faded.
 */
using UnityEngine;

using EZCameraShake;

public class ShakeOnTrigger : MonoBehaviour
{
    CameraShakeInstance _shakeInstance;

    void Start()
    {
        _shakeInstance = CameraShaker.Instance.StartShake(2, 15, 2);
        _shakeInstance.StartFadeOut(0);
        _shakeInstance.DeleteOnInactive = false;
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.CompareTag("Player"))
        {
            _shakeInstance.StartFadeIn(1);
        }
    }

    void OnTriggerExit(Collider c)
    {
        if (c.CompareTag("Player"))
        {
            _shakeInstance.StartFadeOut(3);
        }
    }
}
