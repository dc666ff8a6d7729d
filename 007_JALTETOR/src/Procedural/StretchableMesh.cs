/*
 * Holds a stretchable mesh and its materials, plus reference vertex and UV streams, a reference
 * length, a UV scale and padding. It rebuilds the mesh stream for a given distance and reports the
 * bounds center and size.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR.Procedural
{
    public class StretchableMesh : MustCallDestroy
    {
        private Mesh _mesh;
        private Material[] _materials;
        private List<Vector3> _referenceVertexStream;
        private List<Vector2> _referenceUVStream;
        private float _referenceLength;
        private float _referenceUVScale;
        private float _padding;
        private readonly List<Vector3> _vertices;
        private readonly List<Vector2> _uvs;
        /// <summary>
        /// Normals and triangles are static, so every StretchableMesh instance shares them, while
        /// vertices and UVs belong to each instance.
        /// </summary>
        private static readonly List<Vector3> _normals;
        private static readonly List<int> _triangles;
        
        public Mesh Mesh
        {
            get => null;
        }

        public Material[] Materials
        {
            get => null;
        }
        
        public override void Destroy()
        {
        }

        public void GetBoundsInfo(out Vector3 center, out Vector3 size)
        {
            center = default;
            size = default;
        }

        public void RebuildMeshStream(float distance)
        {
        }

        static StretchableMesh()
        {
        }
    }
}
