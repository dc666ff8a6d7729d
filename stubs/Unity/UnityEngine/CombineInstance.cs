// Stand-in for the Unity engine's UnityEngine.CombineInstance, not the real one: only the members this project calls.
namespace UnityEngine
{
    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public Matrix4x4 transform { get; set; }
    }
}
