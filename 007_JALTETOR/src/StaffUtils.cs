using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using Unity.Entities;
using I2.Loc;
using JALTETOR.UI;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using Unity.Profiling;

namespace JALTETOR
{
    public static class StaffUtils
    {
        /// <summary>
        /// Each marker takes its own field name through nameof, so renaming the field also renames
        /// the profiler sample and the two cannot drift apart.
        /// </summary>
        static ProfilerMarker _StaffUtils_Charisma_Marker = new ProfilerMarker($"{nameof(_StaffUtils_Charisma_Marker)}");
        static ProfilerMarker _StaffUtils_ExtraTuitionBoost_Marker = new ProfilerMarker($"{nameof(_StaffUtils_ExtraTuitionBoost_Marker)}");
        static ProfilerMarker _StaffUtils_Inspire_Marker = new ProfilerMarker($"{nameof(_StaffUtils_Inspire_Marker)}");
        static ProfilerMarker _StaffUtils_CalculateSkillRate_Marker = new ProfilerMarker($"{nameof(_StaffUtils_CalculateSkillRate_Marker)}");
        /// <summary>
        /// This set is static, so it is shared by every caller and lives for the whole app domain;
        /// entries stay until something removes them.
        /// </summary>
        static HashSet<Entity> _assignedStaff = new HashSet<Entity>();
        /// <summary>
        /// This overload takes only the staff member; the overload below also takes a specific
        /// course module.
        /// </summary>
        public static bool CanTeach(this StaffInstance staff)
        { return default; }

        public static bool CanTeach(this StaffInstance staff, CourseModuleDefinition module)
        { return default; }

        /// <summary>
        /// Checks if this staff has the required training, if they haven't
        /// archived the qualification at least once, and if they have another training instance
        /// registered, even if it's not been started yet.
        /// </summary>
        /// <param name="staff">The staff to check.</param>
        /// <param name="qualification">The qualification to check</param>
        /// <returns>True if the staff can train in this qualification.</returns>
        public static bool CanBeTrained(this StaffInstance staff, QualificationDefinition qualification)
        { return default; }
        
        /// <summary>
        /// A static wrapper method for use in actions.
        /// Checks if this staff has the required training, if they haven't
        /// archived the qualification at least once, and if they have another training instance
        /// registered, even if it's not been started yet.
        /// </summary>
        /// <param name="staff">The staff to check.</param>
        /// <param name="qualification">The qualification to check</param>
        /// <returns>True if the staff can train in this qualification.</returns>
        public static bool CanTrain(StaffInstance staff, QualificationDefinition qualification)
        { return default; }

        /// <summary>
        /// The out parameter nextLevel gives the caller the level being checked along with the
        /// result, so the caller does not have to work it out a second time.
        /// </summary>
        public static bool CanTrain(StaffInstance staff, QualificationDefinition qualification, out int nextLevel)
        { nextLevel = default; return default; }

        /// <summary>
        /// There are two public overloads, with and without a training qualification, and both
        /// share the private CalculateSalaryInternal.
        /// </summary>
        public static int CalculateSalary(StaffDefinition definition, Qualifications qualifications)
        { return default; }

        /// <summary>
        /// The trainingQualification argument lets a caller ask for the salary with a qualification
        /// that is still being trained.
        /// </summary>
        public static int CalculateSalary(StaffDefinition definition, Qualifications qualifications, QualificationDefinition trainingQualification)
        { return default; }

        /// <summary>
        /// This is the shared body for both CalculateSalary overloads; trainingDefinition is what
        /// the public overloads call trainingQualification.
        /// </summary>
        private static int CalculateSalaryInternal(StaffDefinition definition, Qualifications qualifications, QualificationDefinition trainingDefinition)
        { return default; }

        /// <summary>
        /// additionalLevels defaults to 0, which gives the current rank; a positive value asks for
        /// the rank with that many extra levels.
        /// </summary>
        public static int CalculateRank(StaffDefinition definition, Qualifications qualifications, int additionalLevels = 0)
        { return default; }

        public static float CalculateNextRankProgress(StaffDefinition definition, Qualifications qualifications)
        { return default; }

        /// <summary>
        /// The list, detail and internal activity methods all return the same four out values:
        /// text, subText, icon and progress.
        /// </summary>
        public static void GetStaffListActivity(StaffInstance staff, out string text, out string subText, out AssetReferenceAtlasedSprite icon, out float progress)
        { text = default; subText = default; icon = default; progress = default; }
        public static void GetStaffActivity(StaffInstance staff, out string text, out string subText, out AssetReferenceAtlasedSprite icon, out float progress)
        { text = default; subText = default; icon = default; progress = default; }

        /// <summary>
        /// This holds the logic shared by GetStaffListActivity and GetStaffActivity.
        /// </summary>
        private static void GetStaffActivityInternal(StaffInstance staff, out string text, out string subText, out AssetReferenceAtlasedSprite icon, out float progress)
        { text = default; subText = default; icon = default; progress = default; }

        public static bool RoomIsStaffed(RoomInstance room)
        { return default; }

        public static bool CanWorkOnSubJobInRoom(StaffInstance staff, RoomInstance room)
        { return default; }

        public static int GetNumberOfStaffWithQualification(CampusState campusState, QualificationDefinition qualification)
        { return default; }

        /// <summary>
        /// Force a staff on a break - this is a stub method that only exists to allow easily hooking onto a staff taking a break
        /// </summary>
        /// <param name="staff">The staff to put on break</param>
        public static void ForceOnBreak(StaffInstance staff)
        { }
        
        /// <summary>
        /// Force a staff from a break to working - this is a stub method that only exists to allow easily hooking onto a staff going back to work from a break
        /// </summary>
        /// <param name="staff">The staff to put back to work</param>
        public static void ForceToWork(StaffInstance staff)
        { }

        /// <summary>
        /// Stopping teaching is separate from StopTraining, which also takes a flag saying whether
        /// the training finished.
        /// </summary>
        public static void StopTeaching(StaffInstance staff)
        { }

        /// <summary>
        /// The complete flag lets the caller tell a finished training apart from one that was cut
        /// short.
        /// </summary>
        public static void StopTraining(StaffInstance staff, bool complete)
        { }

        public static void ClearJobPriority(StaffInstance staff)
        { }

        /// <summary>
        /// The fee takes an already worked-out salary rather than recalculating it, so callers pass
        /// the value from CalculateSalary.
        /// </summary>
        public static int CalculateRecruitmentFee(int salary, StaffDefinition definition)
        { return default; }

        /// <summary>
        /// This reports the room and item that are still missing for training, which is why it also
        /// needs campusState and metagame.
        /// </summary>
        public static void GetTrainingMissingItems (StaffInstance staff, StaffTrainingDefinition definition, CampusState campusState, Metagame metagame, out RoomType missingRoom, out GameItemDefinition missingItem)
        { missingRoom = default; missingItem = default; }
        
        /// <summary>
        /// This reports the room and item a training needs, whether or not they are already
        /// present.
        /// </summary>
        public static void GetTrainingRequirements (StaffInstance staff, StaffTrainingDefinition definition, CampusState campusState, out RoomType requiredRoom, out GameItemDefinition requiredItem)
        { requiredRoom = default; requiredItem = default; }

        public static int CalculateEstimatedResearchTime (ResearchProject project, ResearchProjectDefinition definition, StaffJobDefinitionResearch jobDefinition)
        { return default; }

        /// <summary>
        /// The item parameter is marked Optional, so callers may leave it out and get the parameter
        /// type's default value.
        /// </summary>
        public static int CalculateEstimatedTrainingTime(StaffInstance staff, QualificationDefinition qualificationDefinition, [Optional] GameItemInstance item)
        { return default; }
        
        public static int CalculateEstimatedUpgradeTime(GameItemUpgradeDefinition upgradeDef)
        { return default; }

        /// <summary>
        /// This public overload has no job definition; the private overload below also takes one.
        /// </summary>
        public static float CalculateSkillRate (StaffInstance staff, QualificationDefinition qualificationDefinition, float happiness)
        { return default; }

        /// <summary>
        /// Calculate the skill rate with a new custom qualification modifier
        /// </summary>
        public static float CalculateSkillRate<T>(StaffInstance staff, QualificationDefinition qualificationDefinition, StaffJobDefinition jodDefinition, float happiness) where T : QualificationModifier
        { return default; }

        /// <summary>
        /// This private overload takes a job definition, unlike the public one without the generic
        /// parameter.
        /// </summary>
        private static float CalculateSkillRate (StaffInstance staff, QualificationDefinition qualificationDefinition, StaffJobDefinition jobDefinition, float happiness)
        { return default; }

        /// <summary>
        /// The component lookup is passed by ref, so the caller's ComponentDataFromEntity is used
        /// directly rather than a copy.
        /// </summary>
        public static void Inspire (StaffInstance staff, StudentInstance student, ref ComponentDataFromEntity<ECStaffInspiration> components)
        { }

        public static void Charisma(StaffInstance staff, CharacterInstance character, ref ComponentDataFromEntity<ECStaffCharisma> components)
        { }

        public static void ExtraTuitionBoost(StaffInstance staff, StudentInstance student, ref ComponentDataFromEntity<ECStaffExtraTuitionBoost> components)
        { }

        public static bool IsQualifiedInAny(StaffInstance staff, List<QualificationDefinition> qualifications)
        { return default; }

        /// <summary>
        /// This is private; outside callers use IsJobTypeAssignableAndAssigned, which also reports
        /// whether the job is assigned.
        /// </summary>
        private static bool IsJobTypeAssignable (StaffInstance staff, StaffJobType jobType)
        { return default; }
        
        public static void IsJobTypeAssignableAndAssigned (StaffInstance staff, StaffJobType jobType, out bool assignable, out bool assigned)
        { assignable = default; assigned = default; }
        
        /// <summary>
        /// The include flag chooses whether the job type is added to the staff member's assignments
        /// or taken out.
        /// </summary>
        public static void ModifyStaffJobAssignment (StaffInstance staff, StaffJobType jobType, bool include)
        { }

        /// <summary>
        /// End a staff members current break
        /// </summary>
        /// <param name="characterEntity">The staff member as en Entity</param>
        public static void EndBreak(Entity characterEntity)
        { }

        public static bool IsMedicalTeacher (StaffInstance teacher)
        { return default; }

        public static bool HasClassTeachingQualification(StaffInstance teacher)
        { return default; }
    }
}
