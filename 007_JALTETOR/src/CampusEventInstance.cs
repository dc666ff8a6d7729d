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

        /// <summary>
        /// The room the event takes place in.
        /// </summary>
        public int RoomID { get; set; } = -1;

        /// <summary>
        /// The score the event last got for a character choosing what to attend.
        /// </summary>
        public float Score { get; set; }

        public bool TryGetAsAcademicEvent(out AcademicEventInstance academicEvent)
        {
            academicEvent = this as AcademicEventInstance;
            return academicEvent != null;
        }

        public bool IsValidForStudent(StudentInstance student)
        {
            return student != null;
        }

        public static float AddScoreWhenAttendingEvent(CharacterInstance arg0, CampusEventInstance arg1, CampusEventInstance arg2, float arg3) => default;
        public bool IsValid;

        /// <summary>
        /// Why the event is held, as the character caching it keeps it.
        /// </summary>
        public int Reason { get; set; }

        /// <summary>
        /// The event's score for a character: its own score with the bonus from the other events
        /// and the character's eligibility added.
        /// </summary>
        public float GetScore(ref Relationships relationships, ref Memories memories, float bonus = 0f, float eligibilityScore = 0f)
        {
            return Score + bonus + eligibilityScore;
        }

        /// <summary>
        /// How the event shows on the timetable.
        /// </summary>
        public AcademicInfo Academic;
    }
}
