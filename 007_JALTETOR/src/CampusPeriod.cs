using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// One period of the campus's timeline, with the staff at work in it.
    /// </summary>
    public class CampusPeriod
    {
        public readonly List<StaffInstance> Staff = new List<StaffInstance>();

        public readonly List<StudentInstance> Students = new List<StudentInstance>();
    }
}
