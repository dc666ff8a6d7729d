/*
 * Describes wall geometry as WallPiece values, each a mesh with matching vertex and UV arrays,
 * alongside buffers for a combined mesh. GetPiece, GeneratePieceChamfered and
 * GeneratePieceStretched each return default(WallPiece), whose Mesh, UVs and Vertices are all
 * null, so callers cannot assume that a returned piece holds any data.
 */
using UnityEngine;
using UnityEngine.Rendering;
using System.Collections.Generic;
using BELLENO.Core.Grid;
using BELLENO.Core.Maths;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class WallMesh
    {
        public struct WallPiece
        {
            /// <summary>
            /// Allocates UVs and Vertices with the same length, so index i in one pairs with index
            /// i in the other; a negative verticeCount throws OverflowException when the arrays are
            /// allocated.
            /// </summary>
            public WallPiece(Mesh mesh, int verticeCount)
            {
                Mesh = mesh;
                UVs = new Vector2[verticeCount];
                Vertices = new Vector3[verticeCount];
            }

            public Mesh Mesh;
            public Vector2[] UVs;
            public Vector3[] Vertices;
        }

        private WallPiece GeneratePieceChamfered(CornerType leftCorner, CornerType rightCorner, float uvScale)
        {
            return default(WallPiece);
        }

        private WallPiece GeneratePieceStretched(CornerType leftCorner, CornerType rightCorner, float cornerSize)
        {
            return default(WallPiece);
        }

        public WallPiece GetPiece(CornerType leftCorner, CornerType rightCorner)
        {
            return default(WallPiece);
        }

        public void Destroy()
        {
        }


        private readonly WallPiece[,] _pieces;
        private readonly List<Vector3> _vertices;
        private readonly List<Vector2> _uvs;
        public readonly List<Vector3> Normals;
        public readonly List<int>[] Triangles;
        public Mesh Mesh;
    }
}
