using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Draws bounds as debug lines.
    /// </summary>
    public static class BoundsInfo
    {
        /// <summary>
        /// The box is rotated about its center and then mapped through the matrix.
        /// </summary>
        public static void Render(Color color, Matrix4x4 localToWorld, Vector3 center, Vector3 size, Quaternion rotation) =>
            DrawBox(color, p => localToWorld.MultiplyPoint3x4(p), center, size, rotation);

        public static void Render(Color color, Vector3 origin, Vector3 center, Vector3 size, Quaternion rotation) =>
            DrawBox(color, p => origin + p, center, size, rotation);

        /// <summary>
        /// Draws the outline of the tile bounds at the given height.
        /// </summary>
        public static void Render(Color color, GridBounds bounds, float height)
        {
            // Grid X maps to world X and grid Y to world Z. All four corners sit at the given
            // height.
            Vector3 a = new Vector3(bounds.Min.X, height, bounds.Min.Y);
            Vector3 b = new Vector3(bounds.Max.X, height, bounds.Min.Y);
            Vector3 c = new Vector3(bounds.Max.X, height, bounds.Max.Y);
            Vector3 d = new Vector3(bounds.Min.X, height, bounds.Max.Y);
            Debug.DrawLine(a, b, color);
            Debug.DrawLine(b, c, color);
            Debug.DrawLine(c, d, color);
            Debug.DrawLine(d, a, color);
        }

        private static void DrawBox(Color color, System.Func<Vector3, Vector3> toWorld, Vector3 center, Vector3 size, Quaternion rotation)
        {
            Vector3 half = size * 0.5f;
            Vector3[] corners = new Vector3[8];
            for (int i = 0; i < 8; i++)
            {
                // Bit 0 picks the x sign, bit 1 the y sign and bit 2 the z sign. For example,
                // corner 5 (binary 101) is (+x, -y, +z).
                Vector3 offset = new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z);
                corners[i] = toWorld(center + rotation * offset);
            }
            // Each edge joins two corners that differ in one bit. Drawing only from the corner
            // with that bit clear gives each of the 12 edges once (8 corners × 3 bits / 2).
            for (int i = 0; i < 8; i++)
                for (int bit = 1; bit < 8; bit <<= 1)
                    if ((i & bit) == 0)
                        Debug.DrawLine(corners[i], corners[i | bit], color);
        }
    }
}
