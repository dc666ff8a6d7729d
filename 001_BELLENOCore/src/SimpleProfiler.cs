using UnityEngine.Profiling;

namespace BELLENO.Core
{
    /// <summary>
    /// Marks named sections of code for the profiler; each Begin needs an End.
    /// </summary>
    public static class SimpleProfiler
    {
        public static void Begin(string name) => Profiler.BeginSample(name);

        public static void End() => Profiler.EndSample();
    }
}
