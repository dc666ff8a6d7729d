using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The campus's assessments under way, each with the marks of its students by ID.
    /// </summary>
    public class AssessmentsState
    {
        public class Event
        {
            public readonly Dictionary<int, float> Marks = new Dictionary<int, float>();

            public readonly List<Enrollment> Enrollments = new List<Enrollment>();
        }

        public struct Enrollment
        {
            public int StudentId;
        }

        public readonly List<Event> Current = new List<Event>();
    }
}
