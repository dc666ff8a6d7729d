// Stand-in for the Unity engine's UnityEngine.RuntimePlatform, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        LinuxPlayer = 13,
        PS4 = 25,
        XboxOne = 27,
        Switch = 32,
        PS5 = 38
    }
}
