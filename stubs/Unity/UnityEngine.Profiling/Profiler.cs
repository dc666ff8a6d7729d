// Stand-in for the Unity engine's UnityEngine.Profiling.Profiler, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Profiling
{
    /// <summary>Profiler sample markers; the stand-in keeps no profile, samples are only checked to pair up.</summary>
    public static class Profiler
    {
        [ThreadStatic]
        private static int t_Depth;

        public static bool enabled { get; set; }

        public static void BeginSample(string name) => t_Depth++;

        public static void BeginSample(string name, Object targetObject) => t_Depth++;

        public static void EndSample()
        {
            if (t_Depth == 0) UnityEngine.Debug.LogError("Non matching Profiler.EndSample (BeginSample and EndSample count must match)");
            else t_Depth--;
        }
    }
}
