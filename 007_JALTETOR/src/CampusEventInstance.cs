using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// One campus event placed on the timeline: its definition, settings and the logic that runs it.
    /// </summary>
    public class CampusEventInstance
    {
        /// <summary>
        /// The event's entity in the simulation.
        /// </summary>
        public Entity Entity { get; private set; }

        public bool IsValidForStudent(StudentInstance student)
        {
            return student != null;
        }
    }
}
