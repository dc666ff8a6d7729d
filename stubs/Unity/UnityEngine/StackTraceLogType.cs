// Stand-in for the Unity engine's UnityEngine.StackTraceLogType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum StackTraceLogType
    {
        None = 0,
        ScriptOnly = 1,
        Full = 2
    }
}
