using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The map overrides set on the landscape, by map layer index, cell and z slot.
    /// </summary>
    public static class LandscapeMaps
    {
        private static readonly Dictionary<(int, int, int, int), List<MapOverride>> _terrainMaps = new Dictionary<(int, int, int, int), List<MapOverride>>();

        /// <summary>
        /// The terrain overrides at the cell and slot, or null when there are none.
        /// </summary>
        public static List<MapOverride> GetTerrainMapsAt(int layerIndex, int x, int y, int z)
        {
            return _terrainMaps.TryGetValue((layerIndex, x, y, z), out List<MapOverride> overrides) ? overrides : null;
        }
    }
}
