// Stand-in for the Unity engine's UnityEngine.ParticleSystem, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A particle system's play state, held; emits nothing.</summary>
    public sealed class ParticleSystem : Component
    {
        /// <summary>A value that is constant, or picked between two constants.</summary>
        public struct MinMaxCurve
        {
            public MinMaxCurve(float constant)
            {
                mode = ParticleSystemCurveMode.Constant;
                constantMin = constant;
                constantMax = constant;
            }

            public MinMaxCurve(float min, float max)
            {
                mode = ParticleSystemCurveMode.TwoConstants;
                constantMin = min;
                constantMax = max;
            }

            public ParticleSystemCurveMode mode { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }
            public float constant { get => constantMax; set { constantMin = value; constantMax = value; } }

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }

        /// <summary>The main settings; a view onto its particle system, as in the engine.</summary>
        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system)
            {
                m_System = system;
            }

            public MinMaxCurve startSize { get => m_System.m_StartSize; set => m_System.m_StartSize = value; }
            public float duration { get => m_System.m_Duration; set => m_System.m_Duration = value; }
            public bool loop { get => m_System.m_Loop; set => m_System.m_Loop = value; }
        }

        internal MinMaxCurve m_StartSize = 1f;
        internal MinMaxCurve m_StartSpeed = 5f;
        internal MinMaxCurve m_StartLifetime = 5f;
        internal float m_SimulationSpeed = 1f;
        internal float m_Duration = 5f;
        internal bool m_Loop = true;

        public MainModule main => new MainModule(this);

        public float playbackSpeed { get => m_SimulationSpeed; set => m_SimulationSpeed = value; }

        private bool m_Playing;
        private bool m_Paused;

        public bool isPlaying => m_Playing && !m_Paused;
        public bool isPaused => m_Paused;
        public bool isStopped => !m_Playing;
        public bool IsAlive() => m_Playing;
        /// <summary>
        /// withChildren is ignored here; Unity also counts live child systems.
        /// </summary>
        public bool IsAlive(bool withChildren) => m_Playing;
        /// <summary>
        /// Never advances here; in Unity it moves on while the system plays.
        /// </summary>
        public float time { get; set; }

        public void Play() => Play(true);

        public void Play(bool withChildren)
        {
            m_Playing = true;
            m_Paused = false;
            if (withChildren) ForChildren(p => p.Play(false));
        }

        public void Pause() => Pause(true);

        public void Pause(bool withChildren)
        {
            m_Paused = true;
            if (withChildren) ForChildren(p => p.Pause(false));
        }

        public void Stop() => Stop(true, ParticleSystemStopBehavior.StopEmitting);
        public void Stop(bool withChildren) => Stop(withChildren, ParticleSystemStopBehavior.StopEmitting);

        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
        {
            m_Playing = false;
            m_Paused = false;
            if (withChildren) ForChildren(p => p.Stop(false, stopBehavior));
        }

        public void Clear() => Clear(true);

        public void Clear(bool withChildren)
        {
        }

        private void ForChildren(System.Action<ParticleSystem> action)
        {
            if (gameObject == null) return;
            foreach (ParticleSystem p in gameObject.GetComponentsInChildren<ParticleSystem>(true))
            {
                if (p != this) action(p);
            }
        }
    }
}
