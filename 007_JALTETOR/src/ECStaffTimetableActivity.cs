using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// What a staff member's timetable has them doing now.
    /// </summary>
    public struct ECStaffTimetableActivity : IComponentData
    {
        public TimetableActivity m_Current;
    }
}
