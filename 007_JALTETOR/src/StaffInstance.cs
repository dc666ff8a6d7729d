using Unity.Entities;
using System.Collections.Generic;
using BELLENO.Core.Audio;
using UnityEngine;
using UnityEngine.Events;

namespace JALTETOR
{
    /// <summary>
    /// Staff record whose CharacterDefinition comes from Definition, so a null Definition gives a
    /// null character definition.
    /// </summary>
    public partial class StaffInstance : CharacterInstance, IFilterableItem, ISortableItem
    {
        public StaffContext Context { get; set; } = new StaffContext();
        public EStaffAvailability CurrentAvailability { get; set; }
        /// <summary>
        /// Keyed by int with a bool per key, so lookups must handle a missing key as well as false.
        /// </summary>
        private Dictionary<int, bool> _jobScoreExpansion;
        public StaffDefinition Definition;
        public StaffConfig Config { get; set; } = new StaffConfig();
        public Qualifications Qualifications;
        public StaffJobInstance Job;
        public StaffJobInstance JobDrop;
        /// <summary>
        /// A HashSet, so adding the same excluded id twice keeps a single entry.
        /// </summary>
        public HashSet<int> JobExclusions;
        /// <summary>
        /// Separate from _listFilters below; both hold filter lists, so check which one a change
        /// touches.
        /// </summary>
        private List<ItemsListFilterBase> ListFilters;
        private bool _isProxy;
        public string LastStatusSubText;
        public float LastStatusProgress;
        private List<ItemsListFilterBase> _listFilters;
        /// <summary>
        /// Distinct from Job and JobDrop; this getter currently always returns null.
        /// </summary>
        public StaffJobInstance JobAssigned
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Salary, DesiredSalary and Rank have private setters, so outside code changes them only
        /// through the methods below.
        /// </summary>
        public int Salary { get; private set; }
        public int DesiredSalary { get; private set; }
        public int Rank { get; private set; }
        public float NextRankProgress => 0f;
        public int MaxRank => 0;
        public string JobTitle {
            get {
                return null;
            }
        }
        public string NameWithJobTitle {
            get {
                return null;
            }
        }
        public override CharacterDefinition CharacterDefinition => Definition;
        protected override string CreateName()
        {
            return null;
        }
        public override void CreateObject()
        {
        }
        public override void CreateEntity(Vector3 position, Quaternion rotation)
        {
        }
        private void RefreshListFilters()
        {
        }
        private void ApplyQualificationModifiers()
        {
        }
        public override void Register()
        {
        }
        public override void Deregister()
        {
        }
        private void EndCurrentJob()
        {
        }
        public override void Destroy()
        {
        }
        public override void EndCurrentAction()
        {
        }
        public void CalculateRank()
        {
        }
        public void CalculateDesiredSalary()
        {
        }
        /// <summary>
        /// The silent flag is passed with every salary change, so callers choose each time whether
        /// the change is quiet.
        /// </summary>
        public void SetSalary(int salary, bool silent)
        {
        }
        public void GivePayrise()
        {
        }
        public void GivePayrisePercent()
        {
        }
        /// <summary>
        /// Default value, so filtering by name gets an empty localised string.
        /// </summary>
        public BELLENO.Core.Localisation.LocalisedString NameToFilter => default(BELLENO.Core.Localisation.LocalisedString);

        public List<ItemsListFilterBase> GetFilters()
        {
            return null;
        }

        public ItemLevelFilter[] GetLevelFilters()
        {
            return null;
        }

        protected override void ClearStatusInfo()
        {
        }
    
        // Members called across the project (job assignment, training, overlays, timetable widgets).
        public Entity AssignedJobEntity { get; private set; }
        public Entity PreviousJobEntity { get; private set; }
        public StaffJobInstance CurrentPerformingJob { get; set; }
        public StaffJobInstance PreviousJob { get; private set; }
        public List<StaffJobInstance> SpecialistOnlyJobs = new List<StaffJobInstance>();
        public List<QualificationDefinition> qualifications = new List<QualificationDefinition>();
        public List<LessonInstance> SubstitutedActivities = new List<LessonInstance>();
        public RoomInstance SubstitutedAtLocation { get; set; }
        public RoomInstance InTransitionTo { get; set; }
        public EStaffType StaffType { get; set; }
        public StaffRank StaffRank { get; set; }
        public StaffQuickActionCode QuickAction { get; set; }
        public ECTrainingInfo trainingInfo;
        public CharacterInstance Character => this;
        public Vector3 BottomCenterPosition { get; set; }
        public Vector3 BottomDirection { get; set; } = Vector3.down;
        public Vector3 PositionCurrent { get; set; }
        public bool IgnoreRotation { get; set; }
        public bool IsInside { get; set; }
        public bool IsAfterHours { get; set; }
        public bool IsCampusModStaff { get; set; }
        public bool IsAvailableForAnyJob => Job == null && JobAssigned == null;
        /// <summary> In the room of the job the staff member does now. </summary>
        public bool IsAtDesk() => Job != null && Job.RoomIn != null && RoomIn == Job.RoomIn;
        public bool HasMet { get; set; }
        public bool Held { get; set; }
        public bool CanRename { get; set; } = true;
        public bool canEdit { get; set; } = true;
        public int InvokeCreateStaffBadgeUI { get; set; }
        public int NumQualifications => qualifications.Count;
        public int JobTitleLevelCached { get; set; }

        /// <summary>
        /// Which training path of a qualification this staff member follows (see QualificationDefinition.GetTrainingPathData).
        /// </summary>
        public int QualificationGroup { get; set; }
        private bool _hired;
        public void AssignJobToSelf(StaffJobInstance job)
        {
            PreviousJob = Job;
            PreviousJobEntity = AssignedJobEntity;
            Job = job;
            AssignedJobEntity = job != null ? job.Owner : Entity.Null;
        }
        public void UnassignJobFromSelf()
        {
            AssignJobToSelf(null);
        }
        public bool SpecialistOnlyJobsContains(StaffJobInstance job) => SpecialistOnlyJobs.Contains(job);
        public void StaffJobEntryPopulateJob(Entity jobEntity)
        {
        }
        public float GetStaffWillingnessToDoJob(QualificationDefinition qualification, bool ignoreTraits, out float traitModifier)
        {
            traitModifier = 0f;
            return 1f;
        }
        public void BeginStudying() => BeginStudying(TrainingProgress.CurrentTraining);
        public void BeginStudying(QualificationDefinition qualification)
        {
            TrainingProgress.CurrentTraining = qualification;
            TrainingProgress.num = 0;
        }
        public string CanGainQualification(QualificationDefinition qualification) => qualifications.Contains(qualification) ? "ALREADY_QUALIFIED" : null;
        public bool CanTrain() => TrainingProgress.CurrentTraining == null;
        public bool HasBeenHired() => _hired;
        public bool IsalreadyTraining(ref bool training)
        {
            training = TrainingProgress.CurrentTraining != null;
            return training;
        }
        public bool IsReadyToTrain(Qualification qualification, ref bool ready)
        {
            ready = TrainingProgress.CurrentTraining == null;
            return ready;
        }
        public bool IsQualificationLocked(Qualification qualification) => false;
        public int GetQualificationLevel(Qualification qualification) => qualification != null ? qualification.XP.Level : 0;
        public float GetQualificationProgress(Qualification qualification, int level) => qualification != null && qualification.XP.Level == level ? qualification.XP.PercentageToNextLevel : 0f;
        public void SetTarget(Qualification qualification)
        {
        }
        public bool NoProblems() => true;
        public bool IsTeacher() => StaffType == EStaffType.Teacher;
        /// <summary>
        /// The activity the staff member covers for and the kind of cover; null when none.
        /// </summary>
        public AcademicActivityInstance CoveringFor { get; private set; }
        public BaseInstance.COVERING_GROUP? CoveringGroup { get; private set; }
        public void SetIsCovering(AcademicActivityInstance activity, BaseInstance.COVERING_GROUP group)
        {
            CoveringFor = activity;
            CoveringGroup = activity != null ? group : null;
        }
        /// <summary>
        /// The subject areas the staff member teaches.
        /// </summary>
        public List<string> SubjectAreas { get; } = new List<string>();
        public bool IsTeachingSubjectArea(string subjectArea) => SubjectAreas.Contains(subjectArea);
        public string GetNameAsString() => DisplayName;

        /// <summary>
        /// The first word of the staff member's name.
        /// </summary>
        public string FirstName => DisplayName?.Split(' ')[0] ?? string.Empty;
        public RoomInstance GetCurrentRoom() => InTransitionTo;
        public IList<LessonInstance> GetCurrentTimeTableRange(int day, int count) => new List<LessonInstance>();
        public LessonInstance GetOriginalLessonToSwapWith(LessonInstance lesson) => lesson;
        public string GetAvailableSubstitutionReason(LessonInstance lesson) => null;
        /// <summary>
        /// Where the staff member stands in the world.
        /// </summary>
        public StaffPhysics Physics = new StaffPhysics();
        public class StaffPhysics
        {
            public Unity.Mathematics.float3 Position;
        }
        /// <summary>
        /// Localisation keys of the staff member's honorific and formal name.
        /// </summary>
        public StaffCulture Culture = new StaffCulture();
        public class StaffCulture
        {
            public string HonorificKey;
            public string FormalNameKey;
        }
        /// <summary>
        /// The add-on the staff member comes from, and whether it is installed.
        /// </summary>
        public StaffId Id = new StaffId();
        public class StaffId
        {
            public BELLENO.Core.DLCName DLCType;
            public bool DLCInstalled => DLCType == BELLENO.Core.DLCName.Base || DLCManager.IsDLCInstalled(DLCType);
        }
        /// <summary>
        /// The qualification being trained and how far along it is (num of den).
        /// </summary>
        /// <summary> The qualifications the staff member has learned or is learning. </summary>
        public LearnedQualificationList LearnedQualifications = new LearnedQualificationList();
        public class LearnedQualificationList
        {
            public List<QualificationInstance> Items = new List<QualificationInstance>();
            public Roster<QualificationInstance> Enumerator => new Roster<QualificationInstance>(Items);
        }
        /// <summary> Read-only access to the staff category of the staff member's type. </summary>
        public StaffCategoryReader StaffCategoryRO = new StaffCategoryReader();
        public class StaffCategoryReader
        {
            public StaffBreaksManagerConfig.StaffCategory Category;
            public StaffBreaksManagerConfig.StaffCategory GetStaffCategory() => Category;
        }
        /// <summary> The zone of the room the staff member is assigned to work in. </summary>
        public RoomInstance.ZoningInfo workZone_Room { get; set; } = new RoomInstance.ZoningInfo();
        /// <summary> The staff member as the world's job assignment sees it. </summary>
        public StaffInstance WorldInstance => this;
        /// <summary> Why the staff member cannot take the job; a job their category excludes is refused. </summary>
        public StaffJobUnsuitabilityReason CanPerform(StaffJobType jobType, bool checkExclusions)
        {
            var category = StaffCategoryRO.GetStaffCategory();
            if (checkExclusions && category?.JobExclusions != null && category.JobExclusions.Contains(jobType))
                return StaffJobUnsuitabilityReason.Excluded;
            return StaffJobUnsuitabilityReason.None;
        }
        public void UpdateState(CourseManager courseManager)
        {
        }
        /// <summary> Passes this staff member's charisma on to every other character in the room they are in. </summary>
        public void UpdateCharisma(BELLENO.Core.GameEvents gameEvents, float teacherEnergyModifier, float studentEnergyModifier, float deltaTime, ComponentDataFromEntity<ECStaffCharisma> components)
        {
            if (RoomIn == null)
                return;
            foreach (CharacterInstance character in RoomIn.GetOccupyingCharacters())
                if (character != this)
                    StaffUtils.Charisma(this, character, ref components);
        }
        /// <summary> Treatment progress of the patients in the doctor's room for one frame. </summary>
        public void UpdatePatientTreatmentProgress(AttributeValue doctorEnergy, float studentEnergyModifier, float deltaTime, float studentXPMultiplier, Entity roomEntity, Unity.Collections.NativeList<Entity> patients, Unity.Collections.NativeArray<Entity> students, ComponentDataFromEntity<ECPatient> patientComponents, ComponentDataFromEntity<XPLevel> xpLevelComponents, ComponentDataFromEntity<ECStudent> studentComponents, ComponentDataFromEntity<ECRoom> roomComponents, ComponentDataFromEntity<ECMedicalConsultationInfo> medicalConsultationInfos)
        {
        }
        /// <summary> The entity that stands for the staff member's current break (Null when none). </summary>
        public Entity BreakHandle;
        /// <summary> Hands the staff member the entity of the break they have just been given. </summary>
        public void modify(Entity breakHandle) => BreakHandle = breakHandle;
        public StaffTrainingProgress TrainingProgress = new StaffTrainingProgress();
        public StaffTrainingProgress traineeResponse => TrainingProgress;
        public class StaffTrainingProgress
        {
            public QualificationDefinition CurrentTraining;
            public int num;
            public int den;
            public float Normalized => den == 0 ? 0f : (float)num / den;
        }
    }
}
