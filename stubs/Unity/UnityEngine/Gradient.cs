// Stand-in for the Unity engine's UnityEngine.Gradient, not the real one: only the members this project calls.
using System;

namespace UnityEngine
{
    /// <summary>Colour and alpha keys, evaluated by blending between the keys around a time.</summary>
    [Serializable]
    public class Gradient
    {
        private GradientColorKey[] m_ColorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        private GradientAlphaKey[] m_AlphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public GradientMode mode { get; set; }

        public GradientColorKey[] colorKeys
        {
            get => (GradientColorKey[])m_ColorKeys.Clone();
            set
            {
                m_ColorKeys = (GradientColorKey[])value.Clone();
                Array.Sort(m_ColorKeys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public GradientAlphaKey[] alphaKeys
        {
            get => (GradientAlphaKey[])m_AlphaKeys.Clone();
            set
            {
                m_AlphaKeys = (GradientAlphaKey[])value.Clone();
                Array.Sort(m_AlphaKeys, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public Color Evaluate(float time)
        {
            Color c = EvaluateColor(time);
            c.a = EvaluateAlpha(time);
            return c;
        }

        private Color EvaluateColor(float time)
        {
            if (m_ColorKeys.Length == 0) return Color.white;
            if (time <= m_ColorKeys[0].time) return m_ColorKeys[0].color;
            for (int i = 1; i < m_ColorKeys.Length; i++)
            {
                GradientColorKey b = m_ColorKeys[i];
                if (time > b.time) continue;
                GradientColorKey a = m_ColorKeys[i - 1];
                if (mode == GradientMode.Fixed) return b.color;
                float t = b.time > a.time ? (time - a.time) / (b.time - a.time) : 1f;
                return Color.Lerp(a.color, b.color, t);
            }
            return m_ColorKeys[m_ColorKeys.Length - 1].color;
        }

        private float EvaluateAlpha(float time)
        {
            if (m_AlphaKeys.Length == 0) return 1f;
            if (time <= m_AlphaKeys[0].time) return m_AlphaKeys[0].alpha;
            for (int i = 1; i < m_AlphaKeys.Length; i++)
            {
                GradientAlphaKey b = m_AlphaKeys[i];
                if (time > b.time) continue;
                GradientAlphaKey a = m_AlphaKeys[i - 1];
                if (mode == GradientMode.Fixed) return b.alpha;
                float t = b.time > a.time ? (time - a.time) / (b.time - a.time) : 1f;
                return Mathf.Lerp(a.alpha, b.alpha, t);
            }
            return m_AlphaKeys[m_AlphaKeys.Length - 1].alpha;
        }
    }
}
