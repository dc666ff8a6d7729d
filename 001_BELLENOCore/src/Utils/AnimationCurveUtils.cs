using System.Runtime.CompilerServices;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class AnimationCurveUtils
    {
        /// <summary>
        /// The curve must have at least one key. With a single key, that key's time is returned.
        /// </summary>
        public static float GetEndTime(this AnimationCurve curve)
        {
            // Should always be in order, but should have a check here to make sure this doesn't break if that assumption changes
            if (curve.keys[^1].time > curve.keys[0].time)
                return curve.keys[^1].time;

            return curve.keys[0].time;
        }
    }
}
