using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The controller over all characters: it owns the pathfinding grid points and the areas that
    /// the waypoint search leaves out.
    /// </summary>
    public class MasterCharacterController : MonoBehaviour
    {
        /// <summary>
        /// The areas that the waypoint search leaves out or lets be selected.
        /// </summary>
        public sealed class WayPointSearchExclusionList
        {
            public List<WayPointSearchExclusionData> SearchableExclusions { get; } = new List<WayPointSearchExclusionData>();
        }

        public static MasterCharacterController Instance { get; private set; }

        public static WayPointSearchExclusionList WayPointSearchExclusion { get; } = new WayPointSearchExclusionList();

        /// <summary>
        /// The cell radii whose pathfinding grid points wait for a rebuild.
        /// </summary>
        public static HashSet<float> PendingGridPointsRebuilds { get; } = new HashSet<float>();

        public static bool PendingRebuildIncludesWaypoints { get; private set; }

        public bool Initialised { get; private set; }

        private void Awake()
        {
            Instance = this;
            Initialised = true;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public static void SchedulePathfindingGridPointsRebuild(float cellRadius, bool bIncludeWaypoints)
        {
            PendingGridPointsRebuilds.Add(cellRadius);
            PendingRebuildIncludesWaypoints |= bIncludeWaypoints;
        }
    }
}
