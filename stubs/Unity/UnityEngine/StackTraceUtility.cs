// Stand-in for the Unity engine's UnityEngine.StackTraceUtility, not the real one: only the members this project calls.
using System.Diagnostics;

namespace UnityEngine
{
    public static class StackTraceUtility
    {
        public static string ExtractStackTrace() => new StackTrace(1, true).ToString();
    }
}
