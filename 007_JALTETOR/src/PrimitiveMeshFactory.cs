using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Builds simple meshes in code.
    /// </summary>
    public static class PrimitiveMeshFactory
    {
        /// <summary>
        /// A flat plane in XY from (0,0) to (1,1), cut into the given number of quads along X and
        /// along Y.
        /// </summary>
        public static Mesh PlaneXY(int segmentsX, int segmentsY)
        {
            // There is one vertex per grid corner, so 2 by 3 quads give 3 * 4 = 12 vertices.
            var vertices = new Vector3[(segmentsX + 1) * (segmentsY + 1)];
            var uv = new Vector2[vertices.Length];
            for (int y = 0; y <= segmentsY; y++)
            {
                for (int x = 0; x <= segmentsX; x++)
                {
                    int i = y * (segmentsX + 1) + x;
                    // Both segment counts must be at least 1, since they are divisors here. A
                    // vertex's position equals its UV.
                    uv[i] = new Vector2((float)x / segmentsX, (float)y / segmentsY);
                    vertices[i] = new Vector3(uv[i].x, uv[i].y, 0f);
                }
            }

            // Each quad takes two triangles, which is six indices.
            var triangles = new int[segmentsX * segmentsY * 6];
            int t = 0;
            for (int y = 0; y < segmentsY; y++)
            {
                for (int x = 0; x < segmentsX; x++)
                {
                    int i = y * (segmentsX + 1) + x;
                    // The row above starts segmentsX + 1 further on. Both triangles wind clockwise
                    // as seen from -Z.
                    triangles[t++] = i;
                    triangles[t++] = i + segmentsX + 1;
                    triangles[t++] = i + 1;
                    triangles[t++] = i + 1;
                    triangles[t++] = i + segmentsX + 1;
                    triangles[t++] = i + segmentsX + 2;
                }
            }

            var mesh = new Mesh();
            // Vertices are set before triangles, since Unity checks each index against the vertex
            // count. More than 65535 vertices, as with 256 by 256 segments (66049), exceed the
            // default 16-bit index format.
            mesh.vertices = vertices;
            mesh.uv = uv;
            mesh.triangles = triangles;
            // Normals and bounds are derived from the vertices and triangles, so they come last.
            mesh.RecalculateNormals();
            mesh.RecalculateBounds();
            return mesh;
        }
    }
}
