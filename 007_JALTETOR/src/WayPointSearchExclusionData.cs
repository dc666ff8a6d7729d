using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// An area of the level that the waypoint search leaves out, or lets be selected.
    /// </summary>
    public struct WayPointSearchExclusionData
    {
        public Bounds Bounds;
        public bool AllowWaypointSelection;
    }
}
