// Stand-in for the Unity engine's UnityEngine.Gizmos, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>Editor scene-view drawing; the player draws none of it, only the colour and matrix are held.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }
}
