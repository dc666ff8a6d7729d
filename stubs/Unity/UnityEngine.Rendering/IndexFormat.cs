// Stand-in for the Unity engine's UnityEngine.Rendering.IndexFormat, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public enum IndexFormat
    {
        UInt16 = 0,
        UInt32 = 1
    }
}
