/*
 * Declares one dynamic-buffer element type for the Unity Entities framework and a set of plain
 * enums. Every enum member has an explicit number, so its underlying integer stays the same if
 * members are reordered or new ones are added in the middle. None of these types holds logic or
 * shares state. Some enums start at -1, and some contain a count-like member that is followed by
 * members with higher values.
 */
using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR {
    /// <summary>
    /// Implementing IBufferElementData makes each instance an element of a DynamicBuffer attached
    /// to an entity, rather than a single component. That interface requires an unmanaged struct,
    /// so every field here must be an unmanaged value type.
    /// </summary>
    public struct EDBWallSegmentBufferFootprint : IBufferElementData {
        public BELLENO.Core.Maths.BurstablePlane plane;
        public float3 position;
        public BELLENO.Core.Grid.GridDirection direction;
        public float height;
    }

    public enum EDialogState {
        None = 0,
        SellItems = 1,
        DestroyDigSiteItems = 2,
        CancelBuild = 3,
        PendingExit = 4,
        PendingReset = 5,
    }

    public enum EDropoutState {
        None = 0,
        Warning = 1,
        Urgent = 2,
    }

    /// <summary>
    /// Invalid is 0, which makes it the default value and places it numerically below F. From F = 1
    /// up to AA = 8 the values rise one step per grade, so comparing the integers orders F, D, C,
    /// CC, B, BB, A, AA.
    /// </summary>
    public enum EGrade {
        Invalid = 0,
        F = 1,
        D = 2,
        C = 3,
        CC = 4,
        B = 5,
        BB = 6,
        A = 7,
        AA = 8,
    }

    public enum EInboxMessageType {
        /// <summary>
        /// Members prefixed DEPRECATED still take their numbers. Because this one is 0,
        /// default(EInboxMessageType) is DEPRECATED_Challenge_Character.
        /// </summary>
        DEPRECATED_Challenge_Character = 0,
        Challenge_Misc = 1,
        DEPRECATED_Challenge_Misc_Result = 2,
        DEPRECATED_Challenge_Result = 3,
        DropOutWarning = 4,
        DEPRECATED_Inspection_Request = 5,
        DEPRECATED_Inspection_Result = 6,
        PersonalGoal_Request = 7,
        ResignationWarning = 8,
        DEPRECATED_StaffLeave_Result = 9,
        Staff_Request = 10,
        Student_Request = 11,
        Hint = 12,
        MonthlyFinanceBreakdown = 13,
        Challenge_Disaster_Intro = 14,
        Challenge_Invaders_Intro = 15,
        Challenge_Invaders_Result = 16,
        Challenge_StaffMission_Intro = 17,
        Challenge_StaffMission_Failure = 18,
        Challenge_StaffMission_Success = 19,
        Challenge_Inspection_Request = 20,
        Challenge_Inspection_Result = 21,
        Club_Request = 22,
        Challenge_Event_Result = 23,
        MonthlyFinanceBreakdownBungle = 24,
        MonthlyFinanceBreakdownSocial = 25,
        RelationshipItemRequest = 26,
        CareerGoalComplete = 27,
        Challenge_PatientEmergency_Intro = 28,
        Challenge_PatientEmergency_Result = 29,
        TreatmentRoom_Request = 30,
        REWARD_POPUP = 31,
        Archived = 32,
        /// <summary>
        /// Default is an ordinary member numbered 33; it is not the zero value the language gives
        /// an unset field.
        /// </summary>
        Default = 33,
    }

    public enum EIncomeSource {
        Any = 0,
        Tuition = 1,
        Rent = 2,
        Artefacts = 3,
        Amenities = 4,
        Budget = 5,
        Bungle = 6,
        Research = 7,
        XPBonus = 8,
        Grades = 9,
        PatientTreatment = 10,
        Objectives = 11,
    }

    public enum EItemRequestStatus {
        OK = 0,
        NoneFound = 1,
        RoomClosed = 2,
        RoomPermission = 3,
        NotReachable = 4,
    }

    public enum EListSortDir {
        Ascending = 0,
        Descending = 1,
    }

    public enum ELoadingScreenRequest {
        None = 0,
        Show = 1,
        ShowHide = 2,
        Hide = 3,
    }

    public enum EMarketingCampaignType {
        /// <summary>
        /// None is -1, so an unset field of this type holds 0, which is Academic, not None.
        /// </summary>
        None = -1,
        Academic = 0,
        Reputation = 1,
    }

    public enum EMusicTrack {
        Bass = 0,
        Melody = 1,
        Percussion = 2,
        Rhythm = 3,
    }

    public enum ENeighbourWallDetectMode {
        Adjacent = 0,
        Overlay = 1,
    }

    public enum EPathStatus {
        Success = 0,
        Failure = 1,
        Interrupted = 2,
    }

    public enum EPlotLayer {
        /// <summary>
        /// None is -1, so the default value of this enum is Base.
        /// </summary>
        None = -1,
        Base = 0,
        Unbuilt = 1,
        Built = 2,
        BuiltUp = 3,
        /// <summary>
        /// NumLayers is 4, which counts Base through BuiltUp (0 to 3). BeachSea through Foliage are
        /// numbered 5 to 8, so a count taken from NumLayers does not include them.
        /// </summary>
        NumLayers = 4,
        BeachSea = 5,
        Sand = 6,
        Path = 7,
        Foliage = 8,
    }

    public enum EPlotState {
        /// <summary>
        /// None is -1, so the default value of this enum is Unbuilt.
        /// </summary>
        None = -1,
        Unbuilt = 0,
        Building = 1,
        Built = 2,
        ConstructionPlanned = 3,
        ConstructionUnderway = 4,
    }

    public enum EPlotTileType {
        /// <summary>
        /// None (-1) and Invalid (0) are separate members; an unset value of this type is Invalid.
        /// </summary>
        None = -1,
        Invalid = 0,
        Default = 1,
        Unbuildable = 2,
        NoNavigation = 3,
        /// <summary>
        /// NumTypes is 4, covering Invalid through NoNavigation (0 to 3). The k-prefixed members
        /// and Wall are numbered 5 to 8, above that count.
        /// </summary>
        NumTypes = 4,
        kNoMovementWallMaterial = 5,
        kOuterEdgeFloorTile = 6,
        kSubtraction = 7,
        Wall = 8,
    }

    public enum ERelationType {
        Platonic = 0,
        Romantic = 1,
        Any = 2,
        Companion = 3,
        Dating = 4,
        /// <summary>
        /// Rival is 8, leaving 5 to 7 unused. Any is 2, a plain value between Romantic and
        /// Companion, not a combination of other members' bits.
        /// </summary>
        Rival = 8,
    }

    public enum ERequiredTreatmentOutcome {
        All = 0,
        Cured = 1,
        Failed = 2,
    }

    public enum EResearchProjectType {
        /// <summary>
        /// None is -1, so the default value of this enum is Academic.
        /// </summary>
        None = -1,
        Academic = 0,
        Commercial = 1,
        Medical = 2,
    }

    public enum EResignationState {
        None = 0,
        Warning = 1,
        Urgent = 2,
    }

    public enum ERoomStat {
        ClassesRun = 0,
        AssignmentsCompleted = 1,
        EventsRun = 2,
        MedicalIssuesCured = 3,
        PastoralIssuesCured = 4,
        PrivateTuitionSessions = 5,
        MarketingCampaigns = 6,
        ResearchProjects = 7,
        TrainingDone = 8,
        PersonalGoalsCompleted = 9,
        RelationshipsDeveloped = 10,
        TotalSleeps = 11,
        ToiletVisits = 12,
        Showers = 13,
        BreakVisits = 14,
        ArtefactsDiscovered = 15,
        PatientsCured = 16,
        PatientsFailed = 17,
    }

    public enum ESalaryReviewTiming {
        YearEnd = 0,
        AfterTraining = 1,
        Never = 2,
        EveryMonth = 3,
    }

    public enum ESelectionType {
        All = 0,
        Selection = 1,
        Range = 2,
        SingleItem = 3,
    }

    public enum ESex {
        Male = 0,
        Female = 1,
        /// <summary>
        /// CharacterNone is the highest value (2), not the zero value; an unset field of this type
        /// reads as Male.
        /// </summary>
        CharacterNone = 2,
    }

    public enum ESpawnSpace {
        Local = 0,
        World = 1,
    }

    public enum EStaffJobTypeSpecialCase {
        None = 0,
        CheckCoursesWithClasses = 1,
    }

    public enum EStaffStat {
        /// <summary>
        /// None is 0, so an unset stat selector of this type means no stat.
        /// </summary>
        None = 0,
        XPTaught = 1,
        XPTaughtThisYear = 2,
        ClassesTaught = 3,
        ClassesTaughtThisYear = 4,
        PrivateTuition = 5,
        PrivateTuitionThisYear = 6,
        ResearchCompleted = 7,
        ResearchPoints = 8,
        ResearchPointsThisYear = 9,
        MedicalIssuesCured = 10,
        PastoralIssuesCured = 11,
        StudentsAttractedWithMarketing = 12,
        LibraryAssignmentsAssisted = 13,
        SUCustomersServed = 14,
        KioskCustomersServed = 15,
        ClubMembersRecruited = 16,
        MaintenanceJobs = 17,
        CleaningJobs = 18,
        UpgradesCompleted = 19,
        InvadersRepelled = 20,
        WagesPaid = 21,
        TrainingCompleted = 22,
        TrainingCompletedThisYear = 23,
        QualificationXPGained = 24,
        QualificationXPGainedThisYear = 25,
        AwardsWon = 26,
        PatientsCured = 27,
        PatientsFailed = 28,
        FiresExtinguished = 29,
        GhostsCaptured = 30,
    }

    public enum EStaffType {
        Teacher = 0,
        Janitor = 1,
        Assistant = 2,
        /// <summary>
        /// Max is 3, which counts Teacher, Janitor and Assistant. Student, LectureAssistant,
        /// HeadOfGrade and HeadOfDepartment are numbered 4 to 7, beyond that count.
        /// </summary>
        Max = 3,
        Student = 4,
        LectureAssistant = 5,
        HeadOfGrade = 6,
        HeadOfDepartment = 7,
    }
}
