// Stand-in for the Unity engine's UnityEngine.Rendering.VertexAttributeFormat, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public enum VertexAttributeFormat
    {
        Float32 = 0,
        Float16 = 1,
        UNorm8 = 2,
        UNorm16 = 4,
        SNorm16 = 5,
        UInt16 = 8,
        SInt16 = 9,
        UInt32 = 10,
        SInt32 = 11
    }
}
