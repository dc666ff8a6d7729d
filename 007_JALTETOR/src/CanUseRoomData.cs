/*
 * Holds whether a room can be used and why, plus a nested native map keyed by entity whose values
 * are per-entity reason maps. It also exposes a static shared lookup table.
 */
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Jobs;

namespace JALTETOR
{
    public struct CanUseRoomData
    {
        /// <summary> The shared table of this data. </summary>
        public static TableDataLookup<CanUseRoomData> Lookup => TableDataLookup<CanUseRoomData>.Shared;

        /// <summary>
        /// Native hash maps are unmanaged. A default instance holds an uncreated map, and whoever
        /// allocates the map must also dispose it.
        /// </summary>
        public NativeHashMap<Entity, UnsafeHashMap<Entity, ECanUseRoomReason>> Data;

        public bool CanUse;
        public bool MeetsRequirements;
        public ECanUseRoomReason Reasons;
    }
}
