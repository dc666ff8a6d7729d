using System.Collections.Generic;

namespace JALTETOR
{
    public partial class StaffInstance
    {
        /// <summary>
        /// What beginning to study a qualification would take: the course's days, and why it
        /// cannot begin (null when it can).
        /// </summary>
        public struct StudyAttempt
        {
            public int CourseDays;

            public string Error;
        }

        /// <summary>
        /// Checks whether the staff member can begin studying the qualification and how long the
        /// course runs; the study itself begins with BeginStudying.
        /// </summary>
        public StudyAttempt TryBeginStudyingQualification(QualificationDefinition qualification, bool displayErrors)
        {
            string error = !CanTrain() ? "ALREADY_TRAINING" : CanGainQualification(qualification);
            if (error != null && displayErrors)
                UnityEngine.Debug.LogWarning(error);
            return new StudyAttempt { CourseDays = QualificationDefinition.EstimatedTimeTrainingDays, Error = error };
        }

        /// <summary>
        /// The staff member's level in the job: their rank for a job of their own staff type that
        /// they may do, -1 for any other.
        /// </summary>
        public int GetCurrentLevel(StaffJobType jobType)
        {
            if (jobType == null || jobType.StaffType != StaffType || CanPerform(jobType, true) != StaffJobUnsuitabilityReason.None)
                return -1;
            return Rank;
        }

        /// <summary> The staff member's name; the player may rename staff. </summary>
        public new string Name
        {
            get => base.Name;
            set => base.Name = value;
        }

        /// <summary> The zone the staff member is assigned to, or null. </summary>
        public StaffZone Zone { get; set; }

        /// <summary> The type of the job the staff member does. </summary>
        public StaffJobType JobType { get; set; }

        /// <summary> What the staff member's timetable has them doing now. </summary>
        public Unity.Entities.RefRW<ECStaffTimetableActivity> TimetableActivity =>
            Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentDataRW<ECStaffTimetableActivity>(Entity);

        /// <summary> The staff member's definition as it stands in this game. </summary>
        public StaffRuntimeDefinition RuntimeDefinition { get; } = new StaffRuntimeDefinition();

        /// <summary> The campus the staff member works on. </summary>
        public CampusLink freedomCampus { get; } = new CampusLink();

        public class CampusLink
        {
            public CampusState GetCampusState() => CampusState.Get();
        }

        /// <summary> The trait that groups the staff member's definition. </summary>
        public ContainerTrait ContainerTrait => Definition != null ? Definition.ContainerTrait : null;

        /// <summary> The staff member's own job choices. </summary>
        public StaffJobChoices CharacterManager { get; } = new StaffJobChoices();

        public class StaffJobChoices
        {
            /// <summary> The job types the player has taken the staff member off. </summary>
            public readonly HashSet<StaffJobType> ExcludedJobTypes = new HashSet<StaffJobType>();
        }
    }
}
