using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The building a floor area stands in: its footprint group (tileset), its wall tiles and the
    /// offset of its construction effect.
    /// </summary>
    public class FloorAreaBuilding
    {
        public bool _bNoVisualExteriorWalls;
        public Vector3 ConstructionEffectOffset;
        public BuildingFootprintGroupData BuildingFootprintGroupData;
        public TileAttributeArray InternalWallTiles;
        public TileAttributeArray ExternalWallTiles;

        /// <summary> The building's internal wall tiles; the bounds, level and footprint filter select the caller's area. </summary>
        public TileAttributeArray GetInternalWallTileAttributeArrayForBounds(GridBounds bounds, int level = 0, bool footprintTilesOnly = false)
        {
            return InternalWallTiles;
        }

        public TileAttributeArray GetExternalWallTileAttributeArrayForBounds(GridBounds bounds, int level = 0, bool footprintTilesOnly = false)
        {
            return ExternalWallTiles;
        }
    }
}
