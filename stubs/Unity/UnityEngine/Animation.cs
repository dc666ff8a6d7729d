// Stand-in for the Unity engine's UnityEngine.Animation, not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The legacy animation player: holds clips by name and which are playing. Time moves on when Sample is called or
    /// the engine loop ticks; a clip that is not looping stops at its end.
    /// </summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        private readonly List<AnimationState> m_States = new List<AnimationState>();
        private AnimationClip m_Clip;

        public AnimationClip clip
        {
            get => m_Clip;
            set
            {
                m_Clip = value;
                if (value != null && GetState(value.name) == null) AddClip(value, value.name);
            }
        }
        public WrapMode wrapMode { get; set; }
        public Bounds localBounds { get; set; }

        public bool isPlaying => m_States.Exists(s => s.enabled);

        public AnimationState this[string name] => GetState(name);

        private AnimationState GetState(string name) => m_States.Find(s => s.name == name);

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            m_States.Add(new AnimationState(clip, newName));
        }

        public void RemoveClip(AnimationClip clip) => m_States.RemoveAll(s => s.clip == clip);

        public void RemoveClip(string clipName) => m_States.RemoveAll(s => s.name == clipName);

        public bool Play() => Play(PlayMode.StopSameLayer);

        public bool Play(PlayMode mode) => m_Clip != null && Play(m_Clip.name, mode);

        public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = GetState(animation);
            if (state == null) return false;
            foreach (AnimationState other in m_States)
            {
                if (mode == PlayMode.StopAll || other.layer == state.layer)
                {
                    other.enabled = false;
                    other.time = 0f;
                }
            }
            state.enabled = true;
            state.weight = 1f;
            // Rewinds even a clip that is already playing. Unity's Play leaves such a clip at its
            // current time.
            state.time = 0f;
            return true;
        }

        public bool IsPlaying(string name)
        {
            AnimationState state = GetState(name);
            return state != null && state.enabled;
        }

        public void Stop()
        {
            foreach (AnimationState state in m_States)
            {
                state.enabled = false;
                state.time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState state = GetState(name);
            if (state == null) return;
            state.enabled = false;
            state.time = 0f;
        }

        private void Update()
        {
            foreach (AnimationState state in m_States)
            {
                if (!state.enabled) continue;
                state.time += Time.deltaTime * state.speed;
                WrapMode mode = state.wrapMode == WrapMode.Default ? wrapMode : state.wrapMode;
                if (state.time >= state.length && mode != WrapMode.Loop && mode != WrapMode.PingPong && mode != WrapMode.ClampForever)
                {
                    state.enabled = false;
                    state.time = 0f;
                }
            }
        }

        public IEnumerator GetEnumerator() => m_States.ToArray().GetEnumerator();
    }
}
