using System;
using System.Collections;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Runs a tween from 0 to 1 over a duration with smooth-step easing, handing each frame's blend
    /// to a callback; it starts when made. Without a coroutine host the end value is handed at once.
    /// </summary>
    public class TweenRoutineSmoothStep
    {
        private readonly Action<float> _onBlend;
        private readonly float _duration;

        public bool IsComplete { get; private set; }

        public TweenRoutineSmoothStep(Action<float> onBlend, float duration)
        {
            _onBlend = onBlend;
            _duration = duration;
            CoroutineHelper host = Singleton.Get<CoroutineHelper>();
            if (host != null && duration > 0f)
            {
                host.StartCoroutine(Run());
            }
            else
            {
                Finish();
            }
        }

        private IEnumerator Run()
        {
            float elapsed = 0f;
            while (elapsed < _duration)
            {
                float t = Mathf.Clamp01(elapsed / _duration);
                _onBlend?.Invoke(t * t * (3f - 2f * t));
                yield return null;
                elapsed += Time.deltaTime;
            }
            Finish();
        }

        private void Finish()
        {
            _onBlend?.Invoke(1f);
            IsComplete = true;
        }
    }
}
