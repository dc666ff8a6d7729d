/*
 * Kinds of navigation source; Unknown is 0, SceneNavBounds 1, the rest count upward, so NumTypes
 * comes out as 10, the number of kinds before it.
 */
using BELLENO.Core.Navigation;

namespace JALTETOR
{
    public enum NavSourceType
    {
        Unknown = 0,
        SceneNavBounds = 1,

        Item,

        AreaFloorTile,
        AreaFloorMesh,

        AreaWall,
        AreaWallMesh,
        AreaWallCorner,

        LandscapeTile,
        LandscapeMesh,

        NumTypes,
    }
}
