/*
 * Plain value types, each holding the saved progress of one kind of sub goal, all tagged with the
 * empty ISubGoalSaveData interface so they can be passed around under one type. None has methods
 * or checks, so a field's range and meaning are set only by whichever code fills it. As structs
 * they are copied on assignment. Reading one through the interface boxes a copy, so a write to
 * that boxed copy leaves the original value unchanged. A default value holds zero numbers, false
 * flags and null arrays.
 */
using Il2CppDummyDll;

namespace JALTETOR
{
    /// <summary>
    /// Money earned is an int, so in an unchecked context adding past 2,147,483,647 wraps around to
    /// a negative total.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x200155F")]
    public struct SubGoal_EarnMoneySaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005679")]
        public int AmountEarned;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001562")]
    public struct SubGoal_EarnXPSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// A float holds whole numbers exactly only up to 16,777,216; beyond that, adding 1 XP at a
        /// time leaves the total unchanged.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400567F")]
        public float CurrentAmount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001565")]
    public struct SubGoal_EndOfYearCeremonySaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Defaults to false, so a freshly created value reads as a ceremony not yet completed.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005682")]
        public bool CeremonyCompleted;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001568")]
    public struct SubGoal_ExpelMoleSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005688")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200156C")]
    public struct SubGoal_ExpelStudentSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400568D")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200156F")]
    public struct SubGoal_FireStaffSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005692")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001572")]
    public struct SubGoal_GetClubsToLevelSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Kept as its own int beside Clubs; nothing here ties it to Clubs.Length, so the two can
        /// disagree.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005697")]
        public int NumberOfClubs;

        /// <summary>
        /// Null in a default value, so readers see no array until one is assigned; as a reference,
        /// it is shared by every copy of the struct, and a write to an element through one copy
        /// shows in the others.
        /// </summary>
        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x4005698")]
        public int[] Clubs;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001576")]
    public struct SubGoal_HaveGraduationsInCoursesSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Counts passes apart from the two arrays below; no rule here keeps it equal to either
        /// array's length.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056A0")]
        public int NumCoursesPassed;

        /// <summary>
        /// Courses and Graduations are separate arrays with no length check between them, so
        /// pairing them by index works only if the filling code writes both together.
        /// </summary>
        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x40056A1")]
        public int[] Courses;

        [FieldOffset(Offset = "0x10")]
        [Token(Token = "0x40056A2")]
        public int[] Graduations;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001578")]
    public struct SubGoal_HaveStudentsGraduateSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056A6")]
        public int NumberOfStudents;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200157B")]
    public struct SubGoal_HireStaffSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056AD")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200157E")]
    public struct SubGoal_ImproveAttributeSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// A float like the XP and research-point totals, so fractional points add up, e.g. 0.5 +
        /// 0.25 gives 0.75.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056B3")]
        public float CurrentPoints;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001585")]
    public struct SubGoal_ItemsUpgradeSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056C2")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001588")]
    public struct SubGoal_LevelUpAcademicSkillsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056C8")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200158D")]
    public struct SubGoal_LoanTakeOutSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// An int, so a running total of loans taken out overflows past 2,147,483,647 just as the
        /// money total does.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056CE")]
        public int CurrentAmountTakenOut;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001590")]
    public struct SubGoal_MarketingAttractStudentsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056D3")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001593")]
    public struct SubGoal_MarketingCompleteCampaignSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056DA")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001596")]
    public struct SubGoal_MarketingStartCampaignSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056E1")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200159E")]
    public struct SubGoal_PlaceItemSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056F1")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015A1")]
    public struct SubGoal_PlaceLandscapeTilesSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056F6")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015A4")]
    public struct SubGoal_PurchasePlotsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40056FD")]
        public int CurrentCount;

        /// <summary>
        /// Only one plot ID is stored beside the count, so a count of 3 can still keep just a
        /// single ID.
        /// </summary>
        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x40056FE")]
        public int PlotID;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015A8")]
    public struct SubGoal_RepelInvadersSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005705")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015AB")]
    public struct SubGoal_ResearchCompleteProjectsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400570B")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015AE")]
    public struct SubGoal_ResearchGeneratePointsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400570F")]
        public float CurrentPoints;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015B1")]
    public struct SubGoal_RoomPrestigeLevelSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005716")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015B4")]
    public struct SubGoal_RoomsPrestigeLevelSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400571B")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015B7")]
    public struct SubGoal_RoomsTreatmentPowerSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005721")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015BA")]
    public struct SubGoal_RunCampusEventsSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Two flags plus elapsed seconds; nothing here stops both flags from being true at once,
        /// or from both being false.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005728")]
        public bool IsEventRunning;

        [FieldOffset(Offset = "0x1")]
        [Token(Token = "0x4005729")]
        public bool IsFinished;

        /// <summary>
        /// Starts at 0 in a default value, so a new value begins with no runtime recorded.
        /// </summary>
        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x400572A")]
        public float CurrentRuntimeInSeconds;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015C1")]
    public struct SubGoal_SellRoomSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005739")]
        public int CurrentCount;

        /// <summary>
        /// Null by default and not tied to CurrentCount, so the count and the array of sold rooms
        /// can differ in size.
        /// </summary>
        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x400573A")]
        public int[] RoomsSold;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015C5")]
    public struct SubGoal_SetupCampusEventSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005741")]
        public bool Setup;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015C8")]
    public struct SubGoal_SpendCashSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// A long, unlike the int totals elsewhere, so spent cash can pass 2,147,483,647 without
        /// overflow, up to 9,223,372,036,854,775,807.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005745")]
        public long AmountSpent;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015CB")]
    public struct SubGoal_SpendCoursePointsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400574A")]
        public float AmountSpent;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015CE")]
    public struct SubGoal_SpendKudoshSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// An int, unlike the long cash total and the float course-point total beside it.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400574E")]
        public int AmountSpent;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015D1")]
    public struct SubGoal_StaffQualificationLevelUpSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005753")]
        public int LeveledUpCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015D4")]
    public struct SubGoal_StaffTrainSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400575C")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015DC")]
    public struct SubGoal_StartCampusEventSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400576C")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015DF")]
    public struct SubGoal_StartObjectivesOfTypeSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005772")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015E7")]
    public struct SubGoal_StudentApplicantsCountSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Start, required and current counts sit together, so a loaded value carries its own
        /// target; nothing here keeps current between start and required, so Start 10, Required 50
        /// and Current 5 can all be stored.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005780")]
        public int StartCount;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x4005781")]
        public int RequiredCount;

        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x4005782")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015E9")]
    public struct SubGoal_StudentAssessmentScoreSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// The same start, required and current pattern, as whole-number percents, so a value like
        /// 72.5% cannot be stored exactly; NumberOfCoursesRunning adds a fourth count.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005786")]
        public int StartPercent;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x4005787")]
        public int RequiredPercent;

        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x4005788")]
        public int CurrentPercent;

        [FieldOffset(Offset = "0xC")]
        [Token(Token = "0x4005789")]
        public int NumberOfCoursesRunning;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015EC")]
    public struct SubGoal_StudentAssessmentScoresSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Puts the target first, before start and current, unlike the other percent structs, so
        /// code copying between them must match fields by name, not by position.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005794")]
        public int TargetPercent;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x4005795")]
        public int StartPercent;

        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x4005796")]
        public int CurrentPercent;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015F1")]
    public struct SubGoal_StudentClubLevelUpSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057A3")]
        public int LeveledUpCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015F5")]
    public struct SubGoal_StudentCountSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// The same three-count shape as the applicants struct, but a separate type, so one cannot
        /// be assigned to the other.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057AF")]
        public int StartCount;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x40057B0")]
        public int RequiredCount;

        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x40057B1")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015F8")]
    public struct SubGoal_StudentFailedSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057B7")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015FB")]
    public struct SubGoal_StudentRelationshipDevelopmentSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057BD")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x20015FF")]
    public struct SubGoal_StudentSatisfactionRatingSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Percents here are ints, so a satisfaction of 87.6 must be rounded or cut to a whole
        /// number before it is saved.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057CF")]
        public int StartPercent;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x40057D0")]
        public int RequiredPercent;

        [FieldOffset(Offset = "0x8")]
        [Token(Token = "0x40057D1")]
        public int CurrentPercent;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001602")]
    public struct SubGoal_StudentsCompleteExtraTuitionSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Count and target are stored together; nothing caps CurrentCount, so it can pass
        /// TargetCount.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057D7")]
        public int CurrentCount;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x40057D8")]
        public int TargetCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001606")]
    public struct SubGoal_StudentsCompleteSelfStudySaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057E6")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001609")]
    public struct SubGoal_StudentsGraduateSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057ED")]
        public int GraduatedCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200160C")]
    public struct SubGoal_StudentsHaveAccommodationSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// A percent held as a float, whereas the satisfaction and assessment structs store
        /// whole-number ints.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057F1")]
        public float CurrentPercent;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200160F")]
    public struct SubGoal_StudentsJoinClubsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057F7")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001614")]
    public struct SubGoal_StudentsMeetingCriteriaSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x40057FF")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001617")]
    public struct SubGoal_StudentsMovedInSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005803")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001619")]
    public struct SubGoal_StudentsPassClassSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005805")]
        public int Passed;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200161B")]
    public struct SubGoal_StudentsPassYearSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400580B")]
        public int PassedCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200161E")]
    public struct SubGoal_StudentsWithAcademicLevelSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005814")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001621")]
    public struct SubGoal_TimeInDaysSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Whole days only, so a part of a day cannot be recorded in this int.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005819")]
        public int CurrentDays;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001627")]
    public struct SubGoal_TopStudentLevelSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005821")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001629")]
    public struct SubGoal_TotalStarsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005825")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200162C")]
    public struct SubGoal_UniversityLevelSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400582A")]
        public int CurrentLevel;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200162F")]
    public struct SubGoal_UniversityRatingSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// The target is saved as a float next to the current rating, so a loaded value holds both
        /// sides of a comparison, e.g. 3.5 against 4.0.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005830")]
        public float CurrentRating;

        [FieldOffset(Offset = "0x4")]
        [Token(Token = "0x4005831")]
        public float TargetRating;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001632")]
    public struct SubGoal_UnlockKudoshItemSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005838")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001635")]
    public struct SubGoal_WaitSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// Elapsed time as a float that defaults to 0; this struct does not fix its unit.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x400583C")]
        public float CurrentTime;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x2001638")]
    public struct SubGoal_WinAwardsSaveData : ISubGoalSaveData
    {
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005841")]
        public int CurrentCount;
    }

    [Il2CppDummyDll.TokenAttribute(Token = "0x200163B")]
    public struct SubGoal__WinChallengeEvenSaveData : ISubGoalSaveData
    {
        /// <summary>
        /// The same single-count shape as most structs here, yet its own type, so it cannot stand
        /// where another kind of save data is expected except through the shared interface.
        /// </summary>
        [FieldOffset(Offset = "0x0")]
        [Token(Token = "0x4005847")]
        public int CurrentCount;
    }
}

namespace JALTETOR
{
    /// <summary>
    /// Marks the save data struct of a sub goal.
    /// </summary>
    public interface ISubGoalSaveData
    {
    }
}
