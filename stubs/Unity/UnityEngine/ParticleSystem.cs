// Stand-in for the Unity engine's UnityEngine.ParticleSystem, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A particle system's play state, held; emits nothing.</summary>
    public sealed class ParticleSystem : Component
    {
        private bool m_Playing;
        private bool m_Paused;

        public bool isPlaying => m_Playing && !m_Paused;
        public bool isPaused => m_Paused;
        public bool isStopped => !m_Playing;
        public bool isEmitting => m_Playing && !m_Paused;
        public bool IsAlive() => m_Playing;
        public bool IsAlive(bool withChildren) => m_Playing;
        public int particleCount => 0;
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

        public void Simulate(float t) => time += t;

        public void Emit(int count)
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
