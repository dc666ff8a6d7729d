// Stand-in for Unity.Profiling's ProfilerMarker (a no-op scope), not the real one: only the members this project calls.
using System;
using Unity.Profiling.LowLevel;

namespace Unity.Profiling
{
    /// <summary>Names a span of work for the profiler; here the spans are not recorded.</summary>
    public struct ProfilerMarker
    {
        readonly string m_Name;

        public ProfilerMarker(string name)
        {
            m_Name = name;
        }

        public ProfilerMarker(ProfilerCategory category, string name)
        {
            m_Name = name;
        }

        public ProfilerMarker(ProfilerCategory category, string name, MarkerFlags flags)
        {
            m_Name = name;
        }

        public IntPtr Handle => IntPtr.Zero;

        public void Begin()
        {
        }

        public void Begin(UnityEngine.Object contextUnityObject)
        {
        }

        public void End()
        {
        }

        public AutoScope Auto() => new AutoScope(this);

        public override string ToString() => m_Name;

        public readonly struct AutoScope : IDisposable
        {
            internal AutoScope(ProfilerMarker marker)
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
