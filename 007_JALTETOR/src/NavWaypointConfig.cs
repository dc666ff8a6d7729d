/*
 * Serialisable waypoint data: a NavWaypointConfig names a set of waypoint objects and blocker
 * objects. Each waypoint has a position and 2D bounds, and can opt into connecting across plots
 * with its own bounds; each blocker has a position plus a box centre and size.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Maths;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class NavWaypointObject
    {
        public string Name;
        public Vector3 Position;
        public Bounds2D Bounds = Bounds2D.CreateZero;

        public bool ConnectAcrossPlots = false;

        public Bounds2D ConnectAcrossPlotsBounds = Bounds2D.CreateZero;
    }

    [Serializable]
    public class NavWaypointConfig
    {
        public string Name;
        public List<NavWaypointObject> Waypoints;
        public List<NavWaypointBlockerObject> Blockers;
    }

    [Serializable]
    public class NavWaypointBlockerObject
    {
        public string Name;
        public Vector3 Position;
        public Vector3 BoundCenter;
        public Vector3 BoundSize;
    }
}
