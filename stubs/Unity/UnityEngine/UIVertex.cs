// Stand-in for the Unity engine's UnityEngine.UIVertex, not the real one: only the members this project calls.
namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector4 uv0;
        public Vector4 uv1;
        public Vector4 uv2;
    }
}
