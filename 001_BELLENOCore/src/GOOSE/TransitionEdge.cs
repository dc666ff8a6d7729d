using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// This represents a line between two TransitionPorts in the graph editor. It can know what it is connecting, have
    /// properties, and draw itself.
    ///
    /// This is most compact than a tuple of two ports and a custom type.
    /// </summary>
    public class TransitionEdge
    {
        /// <summary>
        /// Holds one straight piece of the drawn connection, so the distance from a point to the
        /// edge can be measured piece by piece.
        /// </summary>
        private class Segment
        {
            public Vector2 Start;
            public Vector2 End;
        }

        /// <summary>
        /// Readonly, so an edge stays bound to the same transition definition for its whole life.
        /// </summary>
        public readonly TransitionDefinition Data;
        private readonly TransitionPort _fromPort;

        private readonly TransitionPort _toPort;

        //Used to help calculate distance to connection
        private readonly List<Segment>  _segments;
        private          Vector2        _selectionButton;
        private          List<Vector2>  _waypoints;
        /// <summary>
        /// Shared across all edges as a scratch list, so it is only usable by one edge at a time.
        /// </summary>
        private static List<Vector2>    _pointsCache = new List<Vector2>();

        private static TransitionDefinition _selectedData;
    }
}
