// Stand-in for Unity.Profiling's MarkerFlags, not the real one: only the members this project calls.
using System;

namespace Unity.Profiling.LowLevel
{
    [Flags]
    public enum MarkerFlags : ushort
    {
        Default = 0,
        None = 0,
        Script = 2,
        ScriptInvoke = 32,
        ScriptDeepProfiler = 64,
    }
}
