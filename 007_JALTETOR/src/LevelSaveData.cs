/*
 * Holds the whole saved state of one level as one struct that CalviZa writes and reads field by
 * field, plus enums for level progress, star rank and load state, and the saved shape of a level
 * script. Two fields are marked Ignore and are filled in around loading rather than stored. Typed
 * blocks in Events are found with TryGetEvent, and FlooredFloorDistance rounds the saved depth
 * down to a whole number.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using JALTETOR.DigSites;
using JALTETOR.Save;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Everything needed to save and restore one level. Any field added here is written by
/// CalviZa unless marked Ignore, so changing a field's type or name affects reading older
/// saves.
/// </summary>
public struct LevelSaveData
{
    /// <summary>
    /// Being a struct, assigning a LevelSaveData copies its value fields, but every List,
    /// Dictionary and array field still refers to the same collection, so changing one through a
    /// copy changes it for the other copy too.
    /// </summary>
    public LevelSaveDataVersion Version;
    /// <summary>
    /// The account data the level's save was read with (relationships, variables, stars); not
    /// written with the level.
    /// </summary>
    [Ignore] public SaveData SaveData;
    public int LevelID;
    public int NextManagedEntityID;
        
    public LevelPlaythroughHistorySaveData LevelPlaythroughHistory;

    /// <summary>
    /// Reference fields such as this list default to null in a new LevelSaveData, so code that
    /// fills or reads these collections must allow for null.
    /// </summary>
    public List<ItemSaveData> Items;
    public List<int> PlayerRequestPriorityItems;
    public List<int> PlayerRequestMaintenanceItems;
    public List<ItemUpgradeSaveData> ItemUpgrades;

    public List<AreaOfEffectSaveData> AreasOfEffect;
    public List<LoveBombSaveData> LoveBombs;
    public List<FlammableSaveData> Flammable;

    public List<ItemSocialGroupSaveData> ItemSocialGroups;
    public List<ItemLinkSaveData> ItemLinks;

    public List<PlotSaveData> Plots;
    public List<PlotObjectiveSaveData> PlotObjectives;
    public List<RoomSaveData> Rooms;
    public List<ProxyRoomSaveData> ProxyRooms;
    public List<AccommodationRoomSaveData> AccommodationRooms;

    public List<NodeSaveData> AINodes;
    public List<CharacterSaveData> Characters;
    public List<StaffSaveData> Staff;
    public List<StudentSaveData> Students;
    public List<VisitorSaveData> Visitors;
    public List<CharacterTeleportData> CharactersTeleporting;

    public List<BossSaveData> BossSaveData;
    public int NextCourseID;
    public List<CourseSaveData> Courses;
    public List<CourseSaveData> CoursesLastYear;
    public List<CourseSaveData> NextYearNewCourses;
    public float CourseLevelPoints;
    public int CourseUniversityLevel;
    public int CourseIntakeCap;
    public List<CourseConfigSaveData> CourseConfigs;

    public TimeSaveData Time;
    /// <summary>
    /// Nullable, so a level can be saved with no timetable at all; read it through HasValue before
    /// using Value.
    /// </summary>
    public TimetableSaveData? Timetable;
    public UniversityLevelSaveData UniversityLevel;

    public bool IsBankrupt;
    /// <summary>
    /// Money fields here are long, so yearly and running totals can pass the int limit of about 2.1
    /// billion without wrapping.
    /// </summary>
    public long Balance;
    public long RentPaidThisYear;
    public long WagesPaidThisYear;

    public long MonthlyEarnedRevenue;
    public long MonthlyOtherRevenue;
    public long MonthlyRegularExpenses;
    public long MonthlySporadicExpenses;
    public long MonthlyPerformanceBonus;
    public long MonthlyTuitionFees;
    public long MonthlyRent;
    public long MonthlyWages;
    /// <summary>
    /// The attribute names LevelSaveDataConverter_v2 to CalviZa for this field, so renaming or
    /// retyping MonthlyLoanRepayments must stay in step with that converter.
    /// </summary>
    [CalviZa.FormerlySerialisedAs(0, typeof(LevelSaveDataConverter_v2))]
    public long MonthlyLoanRepayments;
    public long MonthlyLoanInterest;
    public long MonthlyBungleBonus;
    public long MonthlyCheesyBonus;
    public long MonthlySocialBonus;
    public long MonthlyResearchBonus;
    public long MonthlyMiningProfit;
    public long MonthlyPatientTreatment;
    public long MonthlyAllowance;
    public EBudgetStatus MonthlySocialBonusStatus;

    public FinanceManager.Summary LastMonthlySummary;

    public List<StudentProjectSaveData> StudentProjects;

    public Dictionary<int, int> StudentAccommodationAssignment;
    public Dictionary<int, int> StudentAccommodationMovedIn;

    public Dictionary<int, int> ObjectivesStartedByTypeCounts;

    public GlobalStaffVisualOverrideSelectionSaveData GlobalStaffVisualOverrideSelection;
    public UniversityRatingSaveData UniversityRating;
    public RelationshipsSaveData Relationships;

    public OnlineMetadataUniversity Metadata;

    public CampusPolicySaveData CampusPolicy;
    public JobApplicantsSaveData JobApplicants;

    public CameraSaveData CameraSaveData;
    public AcademicYearStatsSaveData AcademicYearStatsSaveData;
    public StaffWorkScheduleSaveData StaffWorkScheduleSaveData;
    public StaffBreaksManagerSaveData StaffBreaksManagerSaveData;
    public List<PredeterminedStudentSaveData> PredeterminedStudentSaveData;
    public List<SocialActivitySaveData> SocialActivities;
    public List<DynamicActivitySaveData> DynamicActivities;
    public List<CampusEventSaveData> CampusEvents;
    public List<CampusEventHistorySaveData> CampusEventHistory;
    public List<ActivitySubGroupSaveData> SubGroups;
    public int AdvisorObjectiveID;
    public bool TimetableObjectiveVisible;

    /// <summary>
    /// These are the level's own objectives; each entry in LevelScripts below keeps its own
    /// separate Objectives array.
    /// </summary>
    public List<ObjectiveSaveData> LevelObjectives;
    public List<LevelScriptSaveData> LevelScripts;

    public List<DigSiteSaveData> DigSites;
    public List<DigSiteDiscoverableSaveData> DigSiteDiscoverables;
    public List<FormerDigSiteDiscoverableSaveData> FormerDigSiteDiscoverables;

    public List<DynamicInteractionHandleSaveData> DynamicInteractions;
    /// <summary>
    /// The array's length and what each index means are not checked or defined here.
    /// </summary>
    public bool[] GameFeatures;

    public ArrivalsSaveData ArrivalsSaveData;
    public DeparturesSaveData DeparturesSaveData;

    public LoansSaveData LoansSaveData;

    public bool AwardsCountdownActive;

    public List<ChallengeSchedule_SaveData> ChallengeSchedules;
    public ResearchManager_SaveData ResearchManagerData;
    public AwardsManager_SaveData AwardsManagerData;
    public SpyManager_SaveData SpyManagerData;
    public ArtefactManager_SaveData ArtefactManagerData;
    public MarketingManager_SaveData MarketingManagerData;

    public CutsceneManagerSaveData CutsceneManagerData;

    public EndOfYearContainerUI_SaveData EndOfYearContainerUI_SaveData;
    public GlobalRoomVisualOverrideSelection_SaveData GlobalRoomVisualOverride_SaveData;

    public List<FinanceManager.Summary> MonthlySummaries;
    public FinanceManager.YearlySummaries YearlySummaries;
    public Dictionary<FinanceManager.BudgetType, long> TotalIncomeAndExpenditureByCategory;
    public Dictionary<EStaffType, long> TotalWagesPaidByStaffType;
    public Dictionary<int, long> TotalTuitionFeesPaidByCourse;

    public float ClassOutcomeScore;
    public int ClassOutcomeModule;

    /// <summary>
    /// Save blocks that level systems keep under their own type (e.g. the dig site discoveries).
    /// </summary>
    public List<object> Events;

    /// <summary>
    /// The saved depth the level's floors reach.
    /// </summary>
    public float FloorDistance;

    /// <summary>
    /// Walks Events in order and stops at the first element that is a T, including a type derived
    /// from T, so when two blocks match, only the earlier one is returned. Null elements never
    /// match, since is T is false for null. With Events null or no match, saveEvent stays null and
    /// the result is false. The class constraint is what allows setting saveEvent to null and
    /// testing it against null.
    /// </summary>
    public bool TryGetEvent<T>(out T saveEvent) where T : class
    {
        saveEvent = null;
        if (Events != null)
            foreach (object e in Events)
                if (e is T found)
                {
                    saveEvent = found;
                    break;
                }
        return saveEvent != null;
    }

    /// <summary>
    /// FloorToInt rounds toward negative infinity, so a FloorDistance of 3.7 gives 3 and -0.5 gives
    /// -1, not 0.
    /// </summary>
    public int FlooredFloorDistance() => Mathf.FloorToInt(FloorDistance);
    public CampusOverviewStatsManager.YearlyStatsStorage YearlyStats;

    public int PlotBuildOrderID;
    public List<int> PickedUpCharactersID;

    public bool FinanceWarningIssued;
    public bool PlotRefsUsePlotUniqueIds;

    /// <summary>
    /// Marked Ignore, so CalviZa neither writes nor reads this status; it describes the file
    /// the data came from and must be set after loading rather than expected from the save.
    /// </summary>
    [CalviZa.Ignore]
    public FileStatus DataFileStatus;

    public RoomStatsManagerSaveData RoomStatsManagerData;
    public StaffStatsManagerSaveData StaffStatsManagerData;
    public LevelFailStateManagerSaveData LevelFailStateManagerSaveData;
    public ChallengeModeScoreManagerSaveData ChallengeModeScoreManagerSaveData;

    public bool AcademicWarningFailIssued;
        
    public GhostManagerSaveData GhostManagerSaveData;
    public HauntedRoomManagerSaveData HauntedRoomManagerSaveData;
    public PatientManagerSaveData PatientManagerSaveData;
    public BuffsManagerSaveData BuffsManagerSaveData;

    public List<EctoVatSaveData> EctoVats;
    public List<EctoChargesSaveData> EctoCharges;
}

/// <summary>
/// Undiscovered has value 0, so a field of this type that is never set reads as Undiscovered. The
/// values rise in the order listed.
/// </summary>
public enum LevelUnlockState
{
    Undiscovered,
    Discovered,
    Unlocked
}

/// <summary>
/// None through ThreeStars have values 0 to 3, matching their star count. Locked is 4, so a numeric
/// test such as rank &gt;= ThreeStars also holds for Locked.
/// </summary>
public enum LevelStarRank
{
    None,
    OneStar,
    TwoStars,
    ThreeStars,
    // Not yet playable: the level select hides its star row.
    Locked
}

/// <summary>
/// None is value 0, which a new field of this type holds before any state is set.
/// </summary>
public enum LevelState
{
    None,
    Loading,
    Loaded,
    Failed,
    AutoSavePending
}

/// <summary>
/// A level script's saved state, kept in the LevelScripts list. It carries its own objectives apart
/// from LevelSaveData.LevelObjectives.
/// </summary>
public struct LevelScriptSaveData
{
    public int ID;

    public int DefinitionID;

    /// <summary>
    /// An array, unlike the List fields of LevelSaveData; in a default instance it is null.
    /// </summary>
    public ObjectiveSaveData[] Objectives;
}
