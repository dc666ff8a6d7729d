/*
 * Extension methods on IAttributeMap that write one value over a set of tiles, export the map's
 * values as bytes, and convert grid coordinates between the map's local space, a floor area's
 * space and world space. SetData writes through world positions taken from the floor area, while
 * SetArea writes straight to grid coordinates offset by an anchor. The coordinate helpers come in
 * inverse pairs.
 */
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Grid;
using Unity.Collections;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR
{
    public static class AttributeMapUtils
    {
        /// <summary>
        /// Visits every cell of the floor area's RoomTiles grid. With indoorTilesOnly false, every
        /// cell is written; otherwise only cells whose RoomTiles flag is true are written.
        /// </summary>
        public static void SetData(this IAttributeMap map, FloorAreaInstance floorArea, bool indoorTilesOnly, float value)
        {
            for (int xIndex = 0; xIndex < floorArea.RoomTiles.Width; ++xIndex)
            {
                for (int zIndex = 0; zIndex < floorArea.RoomTiles.Height; ++zIndex)
                {
                    if (!indoorTilesOnly || floorArea.RoomTiles.GetData(xIndex, zIndex))
                    {
                        Vector3 worldTilePosition = floorArea.TileIndexToWorldPoint(xIndex, zIndex);
                        map.WriteValueToWorldPoint(worldTilePosition, value);
                    }
                }
            }
        }

        private static readonly ProfilerMarker _AttributeMapUtils_SetArea_Marker = new("AttributeMapUtils.SetArea");
        

        public static void SetArea(this IAttributeMap map, GridCoord anchor, GridArray<bool> tiles, float value)
        {
            // The profiler sample covers the whole loop and ends when the scope exits.
            using var marker = _AttributeMapUtils_SetArea_Marker.Auto();
            for (int x = 0; x < tiles.Width; ++x)
            {
                for (int z = 0; z < tiles.Height; ++z)
                {
                    if (tiles.GetData(x, z))
                    {
                        // Tile flags are relative to the anchor: with anchor (10, 4), tile (2, 1)
                        // is written at (12, 5).
                        var tile = anchor + new GridCoord(x, z);
                        map.WriteValueToGridCoord(tile, value);
                    }
                }
            }
        }

        public static void WriteToNormalizedByteArray(this IAttributeMap map, NativeArray<byte> array, float min, float max, float maxOutputRange = byte.MaxValue)
        {
            int dataCount = array.Length;
            // Map index i is read into array slot i, so the array's length decides how many values
            // are exported.
            for (int index = 0; index < dataCount; ++index)
            {
                var value = map.ReadValueFromIndex(index);
                // math.remap does not clamp. With min 0, max 10 and value 5, the result is 127.5,
                // which the cast truncates to 127.
                array[index] = (byte)math.remap(min, max, 0f, maxOutputRange, value);
            }
        }

        public static GridCoord LocalToFloorArea(this IAttributeMap map, GridCoord localCoord, FloorAreaInstance floorArea)
        {
            // Example: anchor (5, 5), origin (2, 3) and local (1, 1) give (4, 3); FloorAreaToLocal
            // turns (4, 3) back into (1, 1).
            return floorArea.Anchor + localCoord - new GridCoord(map.GridBounds.origin.x, map.GridBounds.origin.y);
        }

        public static GridCoord FloorAreaToLocal(this IAttributeMap map, GridCoord floorAreaCoord, FloorAreaInstance floorArea)
        {
            return floorAreaCoord - floorArea.Anchor + new GridCoord(map.GridBounds.origin.x, map.GridBounds.origin.y);
        }

        public static GridCoord LocalToWorld(this IAttributeMap map, GridCoord localGridCoord)
        {
            var boundsWSMin = new GridCoord(map.GridBounds.min.x, map.GridBounds.min.y);
            return localGridCoord + boundsWSMin;
        }

        public static GridCoord WorldToLocal(this IAttributeMap map, GridCoord worldGridCoord)
        {
            var boundsWSMin = new GridCoord(map.GridBounds.min.x, map.GridBounds.min.y);
            return worldGridCoord - boundsWSMin;
        }

        /// <summary>
        /// The GridBounds y axis is the world z axis. Cell indices are scaled by GRID_SIZE, and
        /// world y is left unchanged.
        /// </summary>
        public static Vector3 WorldToLocal(this IAttributeMap map, Vector3 worldPos)
        {
            var boundsWSMin = new Vector3(
                map.GridBounds.min.x * IAttributeMap.GRID_SIZE, 
                0,
                map.GridBounds.min.y * IAttributeMap.GRID_SIZE
                );
            return worldPos - boundsWSMin;
        }
    }
}
