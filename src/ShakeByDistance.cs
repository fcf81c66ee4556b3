/*
 * Holds one endless camera shake whose strength follows Player's closeness, 1 − distance/Distance
 * clamped to 0–1, so 4 units away with Distance 10 gives 0.6.
 */
using UnityEngine;
using EZCameraShake;

public class ShakeByDistance : MonoBehaviour
{
    private CameraShakeInstance _shakeInstance;
    public float Distance = 10;
    public GameObject Player;
    void Start()
    {
        _shakeInstance = CameraShaker.Instance.StartShake(2, 14, 0);
    }

    void Update()
    {
        var distance = Vector3.Distance(Player.transform.position, transform.position);
        _shakeInstance.ScaleMagnitude = 1 - Mathf.Clamp01(distance / Distance);
    }
}
