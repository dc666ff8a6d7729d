// Stand-in for the Unity engine's UnityEngine.AnimationCurve, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Keyframes with tangents, evaluated by Hermite interpolation between them.</summary>
    [Serializable]
    public class AnimationCurve
    {
        private readonly List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve()
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public Keyframe[] keys
        {
            get => m_Keys.ToArray();
            set
            {
                m_Keys.Clear();
                m_Keys.AddRange(value);
                m_Keys.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length => m_Keys.Count;

        public Keyframe this[int index] => m_Keys[index];

        public float Evaluate(float time)
        {
            if (m_Keys.Count == 0) return 0f;
            if (m_Keys.Count == 1) return m_Keys[0].value;
            Keyframe first = m_Keys[0];
            Keyframe last = m_Keys[m_Keys.Count - 1];
            float span = last.time - first.time;
            if (time < first.time)
            {
                if (preWrapMode == WrapMode.Loop && span > 0f) time = last.time - Mathf.Repeat(first.time - time, span);
                else if (preWrapMode == WrapMode.PingPong && span > 0f) time = first.time + Mathf.PingPong(first.time - time, span);
                else return first.value;
            }
            else if (time > last.time)
            {
                if (postWrapMode == WrapMode.Loop && span > 0f) time = first.time + Mathf.Repeat(time - first.time, span);
                else if (postWrapMode == WrapMode.PingPong && span > 0f) time = first.time + Mathf.PingPong(time - first.time, span);
                else return last.value;
            }
            for (int i = 0; i < m_Keys.Count - 1; i++)
            {
                Keyframe a = m_Keys[i];
                Keyframe b = m_Keys[i + 1];
                if (time > b.time) continue;
                float dt = b.time - a.time;
                if (dt <= 0f) return b.value;
                float t = (time - a.time) / dt;
                if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
                float t2 = t * t, t3 = t2 * t;
                float h00 = 2f * t3 - 3f * t2 + 1f;
                float h10 = t3 - 2f * t2 + t;
                float h01 = -2f * t3 + 3f * t2;
                float h11 = t3 - t2;
                return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
            }
            return last.value;
        }

        public static AnimationCurve Constant(float timeStart, float timeEnd, float value) => Linear(timeStart, value, timeEnd, value);

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd) return new AnimationCurve(new Keyframe(timeStart, valueStart));
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd) return new AnimationCurve(new Keyframe(timeStart, valueStart));
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
    }
}
