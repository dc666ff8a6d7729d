// Stand-in for the Unity engine's UnityEngine.AudioSource, not the real one: only the members this project calls.
using System;
using UnityEngine.Audio;

namespace UnityEngine
{
    /// <summary>
    /// A sound player's settings and play state; makes no sound. A played clip counts as playing until its length
    /// has passed in game time.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        private float m_StartTime = -1f;
        private float m_Delay;
        private bool m_Paused;
        private float m_PausedAt;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public int priority { get; set; } = 128;
        public float maxDistance { get; set; } = 500f;

        private float Elapsed => (m_Paused ? m_PausedAt : Time.time) - m_StartTime - m_Delay;

        public float time
        {
            get
            {
                if (m_StartTime < 0f || clip == null) return 0f;
                float t = Math.Max(0f, Elapsed) * Math.Abs(pitch);
                return loop && clip.length > 0f ? t % clip.length : Math.Min(t, clip.length);
            }
            set
            {
                if (m_StartTime < 0f) return;
                m_StartTime = (m_Paused ? m_PausedAt : Time.time) - m_Delay - value / Math.Max(Math.Abs(pitch), 0.0001f);
            }
        }

        public bool isPlaying
        {
            get
            {
                if (m_StartTime < 0f || m_Paused || clip == null) return false;
                if (loop) return true;
                return Elapsed * Math.Abs(pitch) < clip.length;
            }
        }

        public void Play() => PlayDelayed(0f);

        public void Play(ulong delay) => PlayDelayed(delay / 44100f);

        public void PlayDelayed(float delay)
        {
            m_StartTime = Time.time;
            m_Delay = delay;
            m_Paused = false;
        }

        /// <summary>
        /// This stub plays nothing and keeps no state for it, unlike Unity, which plays the clip
        /// over whatever the source is already playing.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
        }

        public void Stop()
        {
            m_StartTime = -1f;
            m_Paused = false;
        }

        public void Pause()
        {
            if (m_Paused || m_StartTime < 0f) return;
            m_Paused = true;
            m_PausedAt = Time.time;
        }

        public void UnPause()
        {
            if (!m_Paused) return;
            m_StartTime += Time.time - m_PausedAt;
            m_Paused = false;
        }
    }
}
