// Stand-in for the Unity engine's UnityEngine.LogType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }
}
