// Replacement for the EZ Camera Shake asset, written here from its callers in src/ (not the asset's
// code): the shaker on the camera adds up its shakes and moves the camera around its rest position.
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        readonly List<CameraShakeInstance> shakes = new List<CameraShakeInstance>();
        Vector3 restPosition;

        void Awake()
        {
            Instance = this;
            restPosition = transform.localPosition;
        }

        /// <summary>
        /// A shake that fades in over fadeInTime, then out over fadeOutTime, then ends.
        /// </summary>
        public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            CameraShakeInstance shake = StartShake(magnitude, roughness, fadeInTime);
            shake.fadeOutAfterFadeIn = fadeOutTime;
        }

        /// <summary>
        /// A shake that fades in over fadeInTime and keeps shaking until it is faded out.
        /// </summary>
        public CameraShakeInstance StartShake(float magnitude, float roughness, float fadeInTime)
        {
            CameraShakeInstance shake = new CameraShakeInstance(magnitude, roughness);
            shake.StartFadeIn(fadeInTime);
            shakes.Add(shake);
            return shake;
        }

        /// <summary>
        /// Drops the inactive shakes that DeleteOnInactive lets go, and keeps the others.
        /// </summary>
        void Update()
        {
            Vector3 offset = Vector3.zero;
            foreach (CameraShakeInstance shake in shakes.ToArray())
            {
                offset = offset + shake.UpdateShake(Time.deltaTime);
                if (shake.inactive && shake.DeleteOnInactive)
                {
                    shakes.Remove(shake);
                }
            }
            transform.localPosition = restPosition + offset;
        }
    }
}
