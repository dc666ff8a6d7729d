/*
 * Serializable ghost spawn settings: minimum and maximum count, room types to include and exclude,
 * and an int array for ghosts, plus a static room list.
 */
using JetBrains.Annotations;
using BELLENO.Core;
using BELLENO.Core.Utils;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace JALTETOR
{
    [System.Serializable]
    public class GhostSpawnData
    {
        [SerializeField] private int _minCount;

        [SerializeField] private int _maxCount;

        [SerializeField] private RoomType[] _roomTypes;

        [SerializeField] private RoomType[] _excludedRoomTypes;

        [SerializeField] private int[] _ghosts;

        /// <summary>
        /// Static, so one cache is shared by every instance; CanBeNull marks that it may be null.
        /// </summary>
        [CanBeNull]
        private static List<RoomInstance> _cacheRooms;
    }
}
