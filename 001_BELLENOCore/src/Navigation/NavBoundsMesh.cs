using System;
using UnityEngine;

namespace BELLENO.Core.Navigation
{
    /// <summary>
    /// A mesh inside navigation bounds, with the matrix that places it in the world.
    /// </summary>
    [Serializable]
    public class NavBoundsMesh
    {
        public Mesh Mesh;
        public Matrix4x4 LocalToWorld;
    }
}
