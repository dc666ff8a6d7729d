/*
 * A segment between two world points that lists the lines crossing it and has callbacks for moves
 * and connection refreshes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR.Procedural
{
    public class Line
    {
        public Action<Line> OnLineMoved;
        public Action<Line> OnConnectionsRefreshed;
        public Vector3 PointA;
        public Vector3 PointB;
        public List<Line> IntersectingLines;

        public void Confirm()
        {
        }
    }
}
