/*
 * Static helpers for lines: create or update one from a procedural builder, add or move it onto a
 * floor area, and destroy it. They also test two lines for intersection, either with a quick
 * rectangle check or with an exact 2D test that reports the crossing point.
 */
using UnityEngine;

namespace JALTETOR.Procedural
{
    public static class ProceduralItemNetworkUtils
    {
        public static Line CreateLine(GameItemProceduralBuilder builder)
        {
            return null;
        }

        public static void AddOrMoveLine(Line line, FloorAreaPlotInstance floorArea)
        {
        }

        public static void UpdateLine(Line line, GameItemProceduralBuilder builder)
        {
        }

        public static void DestroyLine(Line line)
        {
        }

        public static bool DoQuickRectIntersect(Line lineA, Line lineB)
        {
            return default;
        }

        public static bool DoLinesIntersect(Line lineA, Line lineB, out Vector2 intersection)
        {
            intersection = default;
            return default;
        }

        /// <summary>
        /// Works on two segments given as 2D start and end points and writes the crossing point to
        /// intersection.
        /// </summary>
        public static bool DoLinesIntersect(Vector2 p1start, Vector2 p1end, Vector2 p2start, Vector2 p2end, out Vector2 intersection)
        {
            intersection = default;
            return default;
        }

        private static void Swap<T>(ref T lhs, ref T rhs)
        {
        }

        /// <summary>
        /// When no tolerance is passed, it defaults to 1E-05.
        /// </summary>
        private static bool Approximately(float a, float b, float tolerance = 1E-05f)
        {
            return default;
        }

        private static float CrossProduct2D(Vector2 a, Vector2 b)
        {
            return default;
        }
    }
}
