using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// Fades the alpha of canvas groups towards a target over the frames: LerpDouble starts a fade
    /// at speed alpha units a second, Update (once a frame) moves every fade on and drops the ones
    /// that have arrived.
    /// </summary>
    public static class LerpManager
    {
        private struct Lerp
        {
            public float Target;
            public float Speed;
        }

        private static readonly Dictionary<CanvasGroup, Lerp> _lerps = new Dictionary<CanvasGroup, Lerp>();
        private static readonly List<CanvasGroup> _done = new List<CanvasGroup>();

        public static void LerpDouble(CanvasGroup group, float target, float speed)
        {
            _lerps[group] = new Lerp { Target = target, Speed = speed };
        }

        /// <summary>
        /// Sets the alpha at once and ends any fade of the group.
        /// </summary>
        public static void SetLerpDoubleValue(CanvasGroup group, float value)
        {
            _lerps.Remove(group);
            group.alpha = value;
        }

        public static void Update(float deltaTime)
        {
            foreach (KeyValuePair<CanvasGroup, Lerp> pair in _lerps)
            {
                CanvasGroup group = pair.Key;
                if (group == null)
                {
                    _done.Add(group);
                    continue;
                }
                group.alpha = Mathf.MoveTowards(group.alpha, pair.Value.Target, pair.Value.Speed * deltaTime);
                if (group.alpha == pair.Value.Target)
                    _done.Add(group);
            }
            foreach (CanvasGroup group in _done)
                _lerps.Remove(group);
            _done.Clear();
        }
    }
}
