// Replacement for the EZ Camera Shake asset, written here from its callers in src/ (not the asset's
// code): one shake, with its fades and a smooth noise that changes faster with roughness.
using System;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShakeInstance
    {
        public float ScaleMagnitude = 1;
        public bool DeleteOnInactive = true;

        /// <summary>
        /// Set by ShakeOnce: the fade-out that starts once the fade-in is done; below 0, none.
        /// </summary>
        internal float fadeOutAfterFadeIn = -1;

        readonly float magnitude, roughness;
        readonly Vector3 phase;
        float fade, target, speed, tick;

        public CameraShakeInstance(float magnitude, float roughness)
        {
            this.magnitude = magnitude;
            this.roughness = roughness;
            System.Random random = new System.Random();
            phase = new Vector3(random.Next(100), random.Next(100), random.Next(100));
        }

        /// <summary>
        /// Once a fade-out has finished; a ScaleMagnitude of 0 does not make it inactive.
        /// </summary>
        internal bool inactive { get { return target == 0 && fade == 0; } }

        public void StartFadeIn(float fadeInTime)
        {
            Fade(1, fadeInTime);
        }

        /// <summary>
        /// 0 fades out at once.
        /// </summary>
        public void StartFadeOut(float fadeOutTime)
        {
            fadeOutAfterFadeIn = -1;
            Fade(0, fadeOutTime);
        }

        void Fade(float to, float seconds)
        {
            target = to;
            speed = seconds > 0 ? 1 / seconds : 0;
            fade = seconds > 0 ? fade : to;
        }

        internal Vector3 UpdateShake(float deltaTime)
        {
            fade = fade < target ? Math.Min(target, fade + speed * deltaTime) : Math.Max(target, fade - speed * deltaTime);
            if (fadeOutAfterFadeIn >= 0 && fade == 1)
            {
                StartFadeOut(fadeOutAfterFadeIn);
            }
            tick += deltaTime * roughness;
            Vector3 noise = new Vector3((float)Math.Sin(tick + phase.x), (float)Math.Sin(tick + phase.y), (float)Math.Sin(tick + phase.z));
            return noise * (magnitude * fade * ScaleMagnitude);
        }
    }
}
