using System;
using JALTETOR.CharacterEvents.Staff;

namespace JALTETOR
{
    /// <summary>
    /// Raises the staff events menus listen to, and answers questions about the staff's job
    /// assignments.
    /// </summary>
    public class StaffController
    {
        public static StaffController Instance { get; set; }

        public static bool Exists => Instance != null;

        public static event Action<Arrived> EventStaffArrived;
        public static event Action<Fire> EventFireStaff;
        public static event Action<Destroyed> EventStaffDestroyed;
        public static event Action<TrainingComplete> EventTrainingComplete;
        public static event Action<JobExclusionChanged> EventJobExclusionChanged;

        /// <summary>
        /// True when any hired staff member holds a job of the given type.
        /// </summary>
        public bool AnyJobAssignments(StaffJobType jobType)
        {
            if (!StaffManager.Exists)
            {
                return false;
            }
            foreach (StaffInstance staff in StaffManager.Instance.StaffInstances)
            {
                if (staff.Job != null && staff.Job.Definition != null && staff.Job.Definition.JobType == jobType)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
