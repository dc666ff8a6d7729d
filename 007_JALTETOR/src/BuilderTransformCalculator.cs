using UnityEngine;

namespace JALTETOR
{
    /// <summary> The sizes building pieces are laid out with on the grid. </summary>
    public static class BuilderTransformCalculator
    {
        /// <summary> The size of one grid cell face. </summary>
        public struct Face
        {
            public Vector3 dims;
        }

        public static Face CellFace = new Face { dims = Vector3.one };
    }
}
