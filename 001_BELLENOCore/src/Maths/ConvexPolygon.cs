using System;
using UnityEngine;

namespace BELLENO.Core.Maths
{
    /// <summary>
    /// A convex polygon on the ground plane: its corners in order, x and z as the points' x and y.
    /// </summary>
    [Serializable]
    public class ConvexPolygon
    {
        public Vector2[] Points;

        public ConvexPolygon(Vector2[] points)
        {
            Points = points;
        }
    }
}
