// Stand-in for the Unity engine's UnityEngine.Rendering.VertexAttribute, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public enum VertexAttribute
    {
        Position = 0,
        Normal = 1,
        Tangent = 2,
        Color = 3,
        TexCoord0 = 4,
        BlendWeight = 12
    }
}
