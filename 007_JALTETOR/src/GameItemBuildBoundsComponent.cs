using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Marks a part of a game item's model as build bounds: solid or not, whether it affects
    /// navigation or only the wall width, its nav area type and its precedence.
    /// </summary>
    public class GameItemBuildBoundsComponent : MonoBehaviour
    {
        public enum EPrecedence
        {
            Low,
            Normal,
            High
        }

        /// <summary>
        /// Build bounds that exclude an off-mesh area.
        /// </summary>
        public class Exclusion : GameItemBuildBoundsComponent
        {
            /// <summary>
            /// The off-mesh pattern the excluded area is marked with.
            /// </summary>
            public OffMeshPattern OffMesh;

            public OffMeshPattern GetOffMesh() => OffMesh;
        }

        /// <summary>
        /// The mesh whose bounds give the build bounds.
        /// </summary>
        public Mesh Mesh;

        public bool Skip;

        public bool IsSolid = true;

        public bool AffectsNav = true;

        public bool IsWallWidth;

        public int AreaType;

        public EPrecedence Precedence = EPrecedence.Normal;
    }
}
