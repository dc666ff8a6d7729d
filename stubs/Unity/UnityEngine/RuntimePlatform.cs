// Stand-in for the Unity engine's UnityEngine.RuntimePlatform, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
        PS4 = 25,
        XboxOne = 27,
        Switch = 32,
        GameCoreXboxSeries = 36,
        GameCoreXboxOne = 37,
        PS5 = 38
    }
}
