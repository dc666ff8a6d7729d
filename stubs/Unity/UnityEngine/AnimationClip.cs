// Stand-in for the Unity engine's UnityEngine.AnimationClip, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A clip's length, wrap mode and events; holds no curves.</summary>
    public sealed class AnimationClip : Motion
    {
        private readonly List<AnimationEvent> m_Events = new List<AnimationEvent>();

        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public Bounds localBounds { get; set; }

        public AnimationEvent[] events
        {
            get => m_Events.ToArray();
            set
            {
                m_Events.Clear();
                m_Events.AddRange(value);
                m_Events.Sort((a, b) => a.time.CompareTo(b.time));
            }
        }

        public void SampleAnimation(GameObject go, float time)
        {
        }
    }
}
