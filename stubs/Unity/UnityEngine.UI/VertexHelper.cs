// Stand-in for UnityEngine.UI.VertexHelper, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>Collects the vertices and triangles a graphic builds.</summary>
    public class VertexHelper : IDisposable
    {
        private readonly List<UIVertex> _vertices = new List<UIVertex>();
        private readonly List<int> _indices = new List<int>();

        public void Clear()
        {
            _vertices.Clear();
            _indices.Clear();
        }

        public void Dispose() => Clear();
    }
}
