using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The convex hull of the points' x and z; false when they span no area (fewer than three
        /// corners that are not on one line).
        /// </summary>
        public static bool TryMakeConvex(List<Vector3> points, out ConvexPolygon polygon)
        {
            var flat = new List<Vector2>(points?.Count ?? 0);
            if (points != null)
                foreach (Vector3 point in points)
                    flat.Add(new Vector2(point.x, point.z));
            Vector2[] hull = Hull(flat);
            polygon = hull.Length >= 3 ? new ConvexPolygon(hull) : null;
            return polygon != null;
        }

        /// <summary>
        /// The smallest convex polygon holding all the polygons; null when none has corners.
        /// </summary>
        public static ConvexPolygon Combine(List<ConvexPolygon> polygons)
        {
            var all = new List<Vector2>();
            if (polygons != null)
                foreach (ConvexPolygon polygon in polygons)
                    if (polygon?.Points != null)
                        all.AddRange(polygon.Points);
            Vector2[] hull = Hull(all);
            return hull.Length > 0 ? new ConvexPolygon(hull) : null;
        }

        /// <summary>
        /// The hull's corners counter-clockwise (monotone chain), without points on its edges.
        /// </summary>
        private static Vector2[] Hull(List<Vector2> points)
        {
            var sorted = new List<Vector2>(points);
            sorted.Sort((a, b) => a.x != b.x ? a.x.CompareTo(b.x) : a.y.CompareTo(b.y));
            if (sorted.Count < 3)
                return sorted.ToArray();
            var hull = new Vector2[sorted.Count * 2];
            int count = 0;
            for (int i = 0; i < sorted.Count; i++)
            {
                while (count >= 2 && Cross(hull[count - 2], hull[count - 1], sorted[i]) <= 0f)
                    count--;
                hull[count++] = sorted[i];
            }
            for (int i = sorted.Count - 2, lower = count + 1; i >= 0; i--)
            {
                while (count >= lower && Cross(hull[count - 2], hull[count - 1], sorted[i]) <= 0f)
                    count--;
                hull[count++] = sorted[i];
            }
            Array.Resize(ref hull, Math.Max(count - 1, 0));
            return hull;
        }

        private static float Cross(Vector2 o, Vector2 a, Vector2 b)
        {
            return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
        }
    }
}
