using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A mesh on an item's model whose bounds mark floor tiles the item excludes.
    /// </summary>
    public class GameItemFloorTileExclusionBuildBound : MonoBehaviour
    {
        public Mesh Mesh;

        public bool AffectsNav = true;

        public int AreaType;
    }
}
