using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// What each staff member's timetable has them doing; staff with no entry are at work.
    /// </summary>
    public class StaffTimetableSystem
    {
        private readonly Dictionary<Entity, TimetableActivity> _activities = new Dictionary<Entity, TimetableActivity>();

        public TimetableActivity GetTimetableActivity(Entity staff) => _activities.TryGetValue(staff, out TimetableActivity activity) ? activity : TimetableActivity.WORK;

        public void SetTimetableActivity(Entity staff, TimetableActivity activity, bool notify) => _activities[staff] = activity;
    }
}
