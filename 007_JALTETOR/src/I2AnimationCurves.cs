using System;
using System.Collections;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Shared animation curves for UI intros, and a coroutine that drives a value along one.
    /// </summary>
    public static class I2AnimationCurves
    {
        public static readonly AnimationCurve IntroCurveFull = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);

        public static IEnumerator AnimateProperty(this AnimationCurve curve, float duration, float from, float to, Action<float> setter)
        {
            for (float t = 0f; t < duration; t += Time.unscaledDeltaTime)
            {
                setter(from + (to - from) * curve.Evaluate(t / duration));
                yield return null;
            }
            setter(to);
        }
    }
}
