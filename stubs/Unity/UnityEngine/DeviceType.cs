// Stand-in for the Unity engine's UnityEngine.DeviceType, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum DeviceType
    {
        Unknown = 0,
        Handheld = 1,
        Console = 2,
        Desktop = 3
    }
}
