using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// Finds the route staff walk to a job. With no nav mesh to plan on, the route is the straight line from start to
    /// job and its cost is that line's length.
    /// </summary>
    public class Pathfinding
    {
        /// <summary>
        /// A route: its points from start to end and its cost (the length walked). Nested so that it does not hide
        /// System.IO.Path in the files of namespace JALTETOR.
        /// </summary>
        public class Path
        {
            public struct Point
            {
                public float3 Position;
            }

            public Point[] Points;

            public float Cost;

            public bool IsValid() => Points != null && Points.Length > 0;
        }

        public static Pathfinding Instance { get; } = new Pathfinding();

        public Path GetPath(StaffInstance staff, StaffJobInstance job)
        {
            return GetPath(staff.Physics.Position, job.Position);
        }

        /// <summary>
        /// The route from a room (the one staff are heading to) to the job; no route when the room is unknown.
        /// </summary>
        public Path GetPath(RoomInstance from, StaffJobInstance job, EStaffType staffType)
        {
            if (from == null) return new Path();
            return GetPath(from.Position, job.Position);
        }

        private static Path GetPath(float3 from, float3 to)
        {
            return new Path
            {
                Points = new[] { new Path.Point { Position = from }, new Path.Point { Position = to } },
                Cost = math.distance(from, to)
            };
        }
    }
}
