using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level's shared lookups: named assets, the floor map search and the floor map's tiles.
    /// </summary>
    public static class CLib
    {
        public static readonly MapSearchService MapSearch = new MapSearchService();

        public static readonly LookupRegistry LookupService = new LookupRegistry();

        public static readonly FloorMapTiles FloorMap = new FloorMapTiles();

        public class MapSearchService
        {
            /// <summary>
            /// The floor map being searched; null until a level's floor is loaded.
            /// </summary>
            public object FloorInfo;
        }

        /// <summary>
        /// Named objects, found by name and type.
        /// </summary>
        public class LookupRegistry
        {
            private readonly Dictionary<string, object> _entries = new Dictionary<string, object>();

            public void Register(string name, object value) => _entries[name] = value;

            /// <summary>
            /// The object of the name and type; result tells whether one was found.
            /// </summary>
            public T Find<T>(string name, out bool result) where T : class
            {
                T value = _entries.TryGetValue(name, out object entry) ? entry as T : null;
                result = value != null;
                return value;
            }
        }

        /// <summary>
        /// The floor map tiles that item bounds cover.
        /// </summary>
        public class FloorMapTiles
        {
            public HashSet<GridCoord> GetWallWidthMapTilesWithin(GameItemBounds.ItemBounds[] bounds) => TilesWithin(bounds);

            public HashSet<GridCoord> GetLocalOccupiedMapTilesWithin(GameItemBounds.ItemBounds[] bounds) => TilesWithin(bounds);

            /// <summary>
            /// The tiles whose centres lie inside any of the bounds on the XZ plane.
            /// </summary>
            public static HashSet<GridCoord> TilesWithin(GameItemBounds.ItemBounds[] bounds)
            {
                HashSet<GridCoord> tiles = new HashSet<GridCoord>();
                if (bounds == null)
                    return tiles;
                foreach (GameItemBounds.ItemBounds itemBounds in bounds)
                {
                    if (itemBounds == null)
                        continue;
                    Vector3 min = itemBounds.Bounds.min;
                    Vector3 max = itemBounds.Bounds.max;
                    for (int x = Mathf.FloorToInt(min.x); x < Mathf.CeilToInt(max.x); x++)
                        for (int z = Mathf.FloorToInt(min.z); z < Mathf.CeilToInt(max.z); z++)
                            if (x + 0.5f >= min.x && x + 0.5f <= max.x && z + 0.5f >= min.z && z + 0.5f <= max.z)
                                tiles.Add(new GridCoord(x, z));
                }
                return tiles;
            }
        }
    }
}
