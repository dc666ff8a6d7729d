// Stand-in for the Unity engine's UnityEngine.Profiling.CustomSampler, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace UnityEngine.Profiling
{
    /// <summary>A named profiler sample that can be begun and ended without looking its name up again.</summary>
    public sealed class CustomSampler : Sampler
    {
        private static readonly Dictionary<string, CustomSampler> s_Samplers = new Dictionary<string, CustomSampler>();

        private CustomSampler(string name) : base(name)
        {
        }

        public static CustomSampler Create(string name) => Create(name, false);

        public static CustomSampler Create(string name, bool collectGpuData)
        {
            lock (s_Samplers)
            {
                if (!s_Samplers.TryGetValue(name, out CustomSampler sampler))
                {
                    sampler = new CustomSampler(name);
                    s_Samplers[name] = sampler;
                }
                return sampler;
            }
        }

        public void Begin() => Profiler.BeginSample(name);

        public void Begin(Object targetObject) => Profiler.BeginSample(name, targetObject);

        public void End() => Profiler.EndSample();
    }
}
