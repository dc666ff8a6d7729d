// Stand-in for the Unity engine's UnityEngine.Video.VideoPlayer, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Video
{
    /// <summary>
    /// A video player's settings and play state; shows no frames. Prepare finishes at once; a played clip runs for
    /// its length in game time and then raises loopPointReached.
    /// </summary>
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public delegate void ErrorEventHandler(VideoPlayer source, string message);
        public delegate void FrameReadyEventHandler(VideoPlayer source, long frameIdx);
        public delegate void TimeEventHandler(VideoPlayer source, double seconds);

        private bool m_Playing;
        private bool m_Paused;
        private double m_Time;

        public event EventHandler prepareCompleted;
        public event EventHandler started;
        public event EventHandler loopPointReached;
        public event ErrorEventHandler errorReceived;

        public VideoSource source { get; set; }
        public VideoClip clip { get; set; }
        public string url { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool isLooping { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public bool isPrepared { get; private set; }
        public bool isPlaying => m_Playing && !m_Paused;
        public bool isPaused => m_Paused;
        public Texture texture => targetTexture;
        /// <summary>
        /// This is 0 for a url source, so a playing url video ends on its first update. Unity reads
        /// the length from the prepared video.
        /// </summary>
        public double length => clip != null ? clip.length : 0.0;
        public ulong frameCount => clip != null ? clip.frameCount : 0;
        public float frameRate => clip != null ? (float)clip.frameRate : 0f;
        public double time { get => m_Time; set => m_Time = value; }
        public ushort audioTrackCount => clip != null ? clip.audioTrackCount : (ushort)0;

        public void Prepare()
        {
            if (isPrepared) return;
            if (clip == null && string.IsNullOrEmpty(url))
            {
                errorReceived?.Invoke(this, "No video clip or url to prepare.");
                return;
            }
            isPrepared = true;
            prepareCompleted?.Invoke(this);
        }

        public void Play()
        {
            Prepare();
            if (!isPrepared) return;
            bool wasPlaying = m_Playing;
            m_Playing = true;
            m_Paused = false;
            if (!wasPlaying) started?.Invoke(this);
        }

        public void Pause() => m_Paused = true;

        public void Stop()
        {
            m_Playing = false;
            m_Paused = false;
            m_Time = 0.0;
            isPrepared = false;
        }

        private void Update()
        {
            if (!isPlaying) return;
            m_Time += Time.deltaTime * playbackSpeed;
            if (m_Time < length) return;
            loopPointReached?.Invoke(this);
            if (isLooping) m_Time = 0.0;
            else
            {
                m_Playing = false;
                m_Time = length;
            }
        }
    }
}
