// Stand-in for the Unity engine's UnityEngine.WrapMode, not the real one: only the members this project calls.
namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }
}
