/*
 * Value types that hold one student's saved state, student-satisfaction tuning, and the saved
 * progress of each kind of sub-goal. None of these types has methods; each is a set of public
 * fields, so any rule about ranges or consistency is kept by whatever code fills and reads them.
 * Every SubGoal_…SaveData struct implements ISubGoalSaveData, so code can handle them through that
 * one interface type. Storing one as that interface boxes it, so changes made to a local copy
 * afterwards do not reach the stored instance. Assigning any of these structs copies its fields,
 * but List, array, string and class fields still point at the same objects, so a copy and its
 * source share those contents.
 */
using Il2CppDummyDll;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CalviZa;
namespace JALTETOR;

/// <summary>
/// Tuning values for student satisfaction, and the only struct here marked Serializable. Besides
/// the two interpolation rates, the two curve evaluators and the overcrowding value, it has six
/// separate Weight fields. Nothing here scales or limits the weights, so they are not required to
/// add up to any total.
/// </summary>
[Serializable]
[Token(Token = "0x2000867")]
public struct StudentSatisfactionSettings
{
	[Token(Token = "0x4002038")]
	[FieldOffset(Offset = "0x0")]
	public float EnvironmentInterpolationRate;

	[Token(Token = "0x4002039")]
	[FieldOffset(Offset = "0x4")]
	public float ThermalComfortInterpolationRate;

	[Token(Token = "0x400203A")]
	[FieldOffset(Offset = "0x8")]
	public SimpleCurveEvaluator ClubsCurve;

	[Token(Token = "0x400203B")]
	[FieldOffset(Offset = "0x20")]
	public SimpleCurveEvaluator RelationshipCurve;

	[Token(Token = "0x400203C")]
	[FieldOffset(Offset = "0x38")]
	public EnvironmentSatisfaction EnvironmentTemperature;

	[Token(Token = "0x400203D")]
	[FieldOffset(Offset = "0x40")]
	public float DormitoryBedsOvercrowded;

	[Token(Token = "0x400203E")]
	[FieldOffset(Offset = "0x44")]
	public float WeightOvercrowding;

	[Token(Token = "0x400203F")]
	[FieldOffset(Offset = "0x48")]
	public float WeightPrestige;

	[Token(Token = "0x4002040")]
	[FieldOffset(Offset = "0x4C")]
	public float WeightAttractiveness;

	[Token(Token = "0x4002041")]
	[FieldOffset(Offset = "0x50")]
	public float WeightRent;

	[Token(Token = "0x4002042")]
	[FieldOffset(Offset = "0x54")]
	public float WeightAssessmentScore;

	[Token(Token = "0x4002043")]
	[FieldOffset(Offset = "0x58")]
	public float WeightTargetHappiness;
}

/// <summary>
/// One student's saved record, keyed by ID. It holds several other save records by value next to
/// plain counters and flags. The fields marked with ? can be empty, so readers must check that a
/// value is present before using it.
/// </summary>
[Token(Token = "0x20017E3")]
public struct StudentSaveData
{
	[Token(Token = "0x4006118")]
	[FieldOffset(Offset = "0x0")]
	public int ID;

	/// <summary>
	/// Marked LoadButDontSave. Whatever code acts on that attribute decides whether this value
	/// survives a save and reload, so do not assume it comes back after one.
	/// </summary>
	[Token(Token = "0x4006119")]
	[FieldOffset(Offset = "0x8")]
	[LoadButDontSave]
	public CharacterSaveData? CharacterSaveData;

	[Token(Token = "0x400611A")]
	[FieldOffset(Offset = "0x440")]
	public int StudentArchetypeDefinitionAssetID;

	[Token(Token = "0x400611B")]
	[FieldOffset(Offset = "0x444")]
	public int CourseID;

	[Token(Token = "0x400611C")]
	[FieldOffset(Offset = "0x448")]
	public float LearningBaseRate;

	/// <summary>
	/// A reference inside a value type: copies of a StudentSaveData share this list, so adding a
	/// club through one copy changes it in every copy. In default(StudentSaveData) it is null.
	/// </summary>
	[Token(Token = "0x400611D")]
	[FieldOffset(Offset = "0x450")]
	public List<StudentClubSaveData> Clubs;

	[Token(Token = "0x400611E")]
	[FieldOffset(Offset = "0x458")]
	public float ArrivalTime;

	[Token(Token = "0x400611F")]
	[FieldOffset(Offset = "0x45C")]
	public XPLevelSaveData XPLevel;

	/// <summary>
	/// StudentStatsSaveData is a struct, so this field is Nullable&lt;StudentStatsSaveData&gt;.
	/// Reading .Value when HasValue is false throws InvalidOperationException. Because .Value
	/// returns a copy, changes must be made on a local copy and then assigned back to this field.
	/// </summary>
	[Token(Token = "0x4006120")]
	[FieldOffset(Offset = "0x464")]
	public StudentStatsSaveData? StudentStats;

	[Token(Token = "0x4006121")]
	[FieldOffset(Offset = "0x4EC")]
	public StudentSatisfactionRatingSaveData? StudentSatisfactionRating;

	[Token(Token = "0x4006122")]
	[FieldOffset(Offset = "0x4FC")]
	public StudentDesireToLearnSaveData? StudentDesireToLearn;

	[Token(Token = "0x4006123")]
	[FieldOffset(Offset = "0x504")]
	public SexualPreferenceSaveData SexualPreference;

	[Token(Token = "0x4006124")]
	[FieldOffset(Offset = "0x510")]
	public PredeterminedStudentSaveData? PredeterminedStudent;

	[Token(Token = "0x4006125")]
	[FieldOffset(Offset = "0x528")]
	public PersonalGoalSaveData PersonalGoal;

	[Token(Token = "0x4006126")]
	[FieldOffset(Offset = "0x530")]
	public SelfStudySaveData SelfStudy;

	/// <summary>
	/// Both flags are false in a zero-initialized record.
	/// </summary>
	[Token(Token = "0x4006127")]
	[FieldOffset(Offset = "0x538")]
	public bool ForcedStudentVariable;

	[Token(Token = "0x4006128")]
	[FieldOffset(Offset = "0x539")]
	public bool PlayerRequestExtraTuition;

	[Token(Token = "0x4006129")]
	[FieldOffset(Offset = "0x53A")]
	[AttributeAttribute(Name = "FormerlySerialisedAsAttribute", RVA = "0x10A850", Offset = "0x109E50")]
	public bool HasnotYetBeenSpawned;
}

/// <summary>
/// One student's ratings, counters and dropout tracking. Dropout uses a current and a previous
/// EDropoutState plus a countdown, and HasDroppedOut sits beside HadDroppedOut. Keeping each of
/// these pairs in step is left to the code that writes them.
/// </summary>
[Token(Token = "0x20017DF")]
public struct StudentStatsSaveData
{
	[Token(Token = "0x40060F5")]
	[FieldOffset(Offset = "0x0")]
	public float ClubRating;

	[Token(Token = "0x40060F6")]
	[FieldOffset(Offset = "0x4")]
	public float RelationshipRating;

	[Token(Token = "0x40060F7")]
	[FieldOffset(Offset = "0x8")]
	public float AccommodationRating;

	[Token(Token = "0x40060F8")]
	[FieldOffset(Offset = "0xC")]
	public float PersonalGoalsRating;

	[Token(Token = "0x40060F9")]
	[FieldOffset(Offset = "0x10")]
	public float TuitionFeesRating;

	[Token(Token = "0x40060FA")]
	[FieldOffset(Offset = "0x14")]
	public float RelativeTuitionFeesRating;

	[Token(Token = "0x40060FB")]
	[FieldOffset(Offset = "0x18")]
	public float AssessmentScore;

	[Token(Token = "0x40060FC")]
	[FieldOffset(Offset = "0x1C")]
	public CharacterAttributeValueSaveData ClubNeed;

	[Token(Token = "0x40060FD")]
	[FieldOffset(Offset = "0x28")]
	public float ClubNeedChangeOverTime;

	[Token(Token = "0x40060FE")]
	[FieldOffset(Offset = "0x2C")]
	public CharacterAttributeValueSaveData SelfStudy;

	[Token(Token = "0x40060FF")]
	[FieldOffset(Offset = "0x38")]
	public CharacterAttributeValueSaveData Relationship;

	[Token(Token = "0x4006100")]
	[FieldOffset(Offset = "0x44")]
	public EDropoutState DropoutCurrentState;

	[Token(Token = "0x4006101")]
	[FieldOffset(Offset = "0x48")]
	public EDropoutState DropoutPreviousState;

	[Token(Token = "0x4006102")]
	[FieldOffset(Offset = "0x4C")]
	public float DropoutCountdown;

	[Token(Token = "0x4006103")]
	[FieldOffset(Offset = "0x50")]
	public bool HasDroppedOut;

	[Token(Token = "0x4006104")]
	[FieldOffset(Offset = "0x51")]
	public bool HadDroppedOut;

	[Token(Token = "0x4006105")]
	[FieldOffset(Offset = "0x52")]
	public bool AllowDropOut;

	/// <summary>
	/// Stored as an int, so it holds only whole amounts and wraps past int.MaxValue unless the
	/// arithmetic runs in a checked context.
	/// </summary>
	[Token(Token = "0x4006106")]
	[FieldOffset(Offset = "0x54")]
	public int TotalDebt;

	[Token(Token = "0x4006107")]
	[FieldOffset(Offset = "0x58")]
	public bool IsFavorite;

	[Token(Token = "0x4006108")]
	[FieldOffset(Offset = "0x5C")]
	public int ClassesAttended;

	[Token(Token = "0x4006109")]
	[FieldOffset(Offset = "0x60")]
	public int ClassesMissed;

	[Token(Token = "0x400610A")]
	[FieldOffset(Offset = "0x64")]
	public int ExtraTuitionDone;

	[Token(Token = "0x400610B")]
	[FieldOffset(Offset = "0x68")]
	public int PatientsCured;

	[Token(Token = "0x400610C")]
	[FieldOffset(Offset = "0x6C")]
	public int PatientsFailed;

	/// <summary>
	/// Two separate float totals, one overall and one for the last month. Resetting or rolling over
	/// the monthly one does not touch XPGained.
	/// </summary>
	[Token(Token = "0x400610D")]
	[FieldOffset(Offset = "0x70")]
	public float XPGained;

	[Token(Token = "0x400610E")]
	[FieldOffset(Offset = "0x74")]
	public float XPGainedLastMonth;

	[Token(Token = "0x400610F")]
	[FieldOffset(Offset = "0x78")]
	public float TimeInClass;

	[Token(Token = "0x4006110")]
	[FieldOffset(Offset = "0x7C")]
	public float TimeInMedicalConsultation;

	[Token(Token = "0x4006111")]
	[FieldOffset(Offset = "0x80")]
	public int TimesMovedIn;
}

/// <summary>
/// Holds the same Status and Completion pair that SubGoalProgressInfo also carries.
/// </summary>
[Token(Token = "0x20014D3")]
public struct SubGoalBaseSaveData
{
	[Token(Token = "0x400552F")]
	[FieldOffset(Offset = "0x0")]
	public ObjectiveStatus Status;

	[Token(Token = "0x4005530")]
	[FieldOffset(Offset = "0x4")]
	public ObjectiveCompletion Completion;
}

/// <summary>
/// What is needed to show one sub-goal's progress: a bar value with its message, and a separate
/// timed value with its own message, each switched by its own bool. All three strings are null in a
/// default instance, so that instance has no text to display.
/// </summary>
[Token(Token = "0x20014CF")]
public struct SubGoalProgressInfo
{
	[Token(Token = "0x4005526")]
	[FieldOffset(Offset = "0x0")]
	public bool ShowProgressBar;

	[Token(Token = "0x4005527")]
	[FieldOffset(Offset = "0x8")]
	public string ProgressMessage;

	[Token(Token = "0x4005528")]
	[FieldOffset(Offset = "0x10")]
	public string Message;

	[Token(Token = "0x4005529")]
	[FieldOffset(Offset = "0x18")]
	public float Progress;

	[Token(Token = "0x400552A")]
	[FieldOffset(Offset = "0x1C")]
	public ObjectiveStatus Status;

	[Token(Token = "0x400552B")]
	[FieldOffset(Offset = "0x20")]
	public ObjectiveCompletion Completion;

	[Token(Token = "0x400552C")]
	[FieldOffset(Offset = "0x24")]
	public bool ShowTimed;

	[Token(Token = "0x400552D")]
	[FieldOffset(Offset = "0x28")]
	public float TimeProgress;

	[Token(Token = "0x400552E")]
	[FieldOffset(Offset = "0x30")]
	public string TimeMessage;
}

[Token(Token = "0x20014E3")]
public struct SubGoal_AchievePassRateSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005550")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

/// <summary>
/// Both values are floats, so comparing them for exact equality is fragile; ordered comparisons
/// such as &gt;= avoid rounding problems.
/// </summary>
[Token(Token = "0x20014E6")]
public struct SubGoal_AverageAttributeSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400555A")]
	[FieldOffset(Offset = "0x0")]
	public float CurrentAverage;

	[Token(Token = "0x400555B")]
	[FieldOffset(Offset = "0x4")]
	public float TargetAverage;
}

[Token(Token = "0x20014EB")]
public struct SubGoal_BuildBuildingSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005565")]
	[FieldOffset(Offset = "0x0")]
	public int RoomID;
}

/// <summary>
/// Keeps placement as a count and also as two arrays, one of bools and one of ints. Both arrays are
/// null in a default instance, and arrays have a fixed length, so growing one means replacing it.
/// </summary>
[Token(Token = "0x20014EF")]
public struct SubGoal_BuildRoomSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400556C")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;

	[Token(Token = "0x400556D")]
	[FieldOffset(Offset = "0x8")]
	public bool[] RoomsPlaced;

	[Token(Token = "0x400556E")]
	[FieldOffset(Offset = "0x10")]
	public int[] RoomsPlacedNew;
}

[Token(Token = "0x20014F4")]
public struct SubGoal_CameraMovementSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400557A")]
	[FieldOffset(Offset = "0x0")]
	public float Progress;
}

/// <summary>
/// Whole-number percents, so any fraction is dropped before it is stored.
/// </summary>
[Token(Token = "0x20014F8")]
public struct SubGoal_CampusAttractivenessRatingSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005584")]
	[FieldOffset(Offset = "0x0")]
	public int StartPercent;

	[Token(Token = "0x4005585")]
	[FieldOffset(Offset = "0x4")]
	public int RequiredPercent;

	[Token(Token = "0x4005586")]
	[FieldOffset(Offset = "0x8")]
	public int CurrentPercent;
}

[Token(Token = "0x20014FB")]
public struct SubGoal_CampusEnvironmentRatingSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005590")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentRating;

	[Token(Token = "0x4005591")]
	[FieldOffset(Offset = "0x4")]
	public int TargetRating;
}

/// <summary>
/// Attendees is an array of lists. Allocating the array leaves every element null until a
/// List&lt;int&gt; is assigned to it, so each slot needs its own check or initialization before
/// use.
/// </summary>
[Token(Token = "0x20014FE")]
public struct SubGoal_CampusEventAttendanceSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005598")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;

	[Token(Token = "0x4005599")]
	[FieldOffset(Offset = "0x8")]
	public int[] Events;

	[Token(Token = "0x400559A")]
	[FieldOffset(Offset = "0x10")]
	public List<int>[] Attendees;
}

/// <summary>
/// Besides the attributed CrowdSize, it has extra fields written after VersionNumber.
/// </summary>
[Token(Token = "0x2001501")]
public struct SubGoal_CampusEventCrowdSizeSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055A1")]
	[FieldOffset(Offset = "0x0")]
	public int CrowdSize;

	// Slots the save formatter writes.
	public double VersionNumber;

	public JALTETOR.SetTimelineState.IState EventState;

	public int CurrentCrowdSize;

	public SubGoalCrowdSize CrowdSizes;

	/// <summary>
	/// Two separate last-state flags, one for the base target and one for the bonus target, so each
	/// can change on its own.
	/// </summary>
	public bool AchievedBaseTargetLastState;

	public bool AchievedBonusTargetLastState;

	/// <summary>
	/// A nested class, so CrowdSizes is a reference: it is null by default and shared by copies of
	/// the enclosing struct.
	/// </summary>
	public class SubGoalCrowdSize
	{
	}
}

/// <summary>
/// Uses the same StartPercent, RequiredPercent and CurrentPercent fields as the attractiveness
/// record, plus VersionNumber, a goal state and a last-state flag.
/// </summary>
[Token(Token = "0x2001505")]
public struct SubGoal_CampusMaintenanceSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055AC")]
	[FieldOffset(Offset = "0x0")]
	public int StartPercent;

	[Token(Token = "0x40055AD")]
	[FieldOffset(Offset = "0x4")]
	public int RequiredPercent;

	[Token(Token = "0x40055AE")]
	[FieldOffset(Offset = "0x8")]
	public int CurrentPercent;

	// Slots the save formatter writes.
	public double VersionNumber;

	public JALTETOR.SetTimelineState.IState GoalState;

	public bool AchievedGoalLastState;
}

/// <summary>
/// Each modifier is stored together with a LastState twin, so the earlier value is still available
/// after the current one changes.
/// </summary>
[Token(Token = "0x200150A")]
public struct SubGoal_CatchGhostSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055B8")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;

	// Slots the save formatter writes.
	public double VersionNumber;

	public JALTETOR.SetTimelineState.IState CatchGhostState;

	public int CompleteGoalModifier;

	public int CompleteGoalModifierLastState;

	public int CompletedModifier;

	public int CompletedModifierLastState;

	public bool Completed;
}

[Token(Token = "0x2001510")]
public struct SubGoal_ClubMembersLevelUpSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055C5")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;

	// Slots the save formatter writes.
	public double VersionNumber;

	public JALTETOR.SetTimelineState.IState LevelUpGoalState;

	public bool AchievedGoalLastState;
}

[Token(Token = "0x200150D")]
public struct SubGoal_ClubMembersSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055BE")]
	[FieldOffset(Offset = "0x0")]
	public int StartCount;

	[Token(Token = "0x40055BF")]
	[FieldOffset(Offset = "0x4")]
	public int CurrentCount;

	// Slots the save formatter writes.
	public double VersionNumber;

	public JALTETOR.SetTimelineState.IState TotalClubMembersState;

	/// <summary>
	/// Nullable so that having no earlier value can be told apart from an earlier value of zero.
	/// Reading .Value while it is null throws.
	/// </summary>
	public int? TotalClubMembersLastState;

	/// <summary>
	/// Null in a default instance.
	/// </summary>
	public string NewClubMemberProgress;

	public int TotalClubMembers;
}

[Token(Token = "0x2001513")]
public struct SubGoal_ClubPrestigeLevelSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055CB")]
	[FieldOffset(Offset = "0x0")]
	public float StartLevel;

	[Token(Token = "0x40055CC")]
	[FieldOffset(Offset = "0x4")]
	public float CurrentLevel;

	// Slots the save formatter writes.
	public double VersionNumber;

	public JALTETOR.SetTimelineState.IState PrestigeLevelState;

	public bool AchievedGoalLastState;
}

[Token(Token = "0x2001516")]
public struct SubGoal_CollectBookwormsSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055D2")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x2001519")]
public struct SubGoal_CompleteCampusEventSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055D8")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x200151C")]
public struct SubGoal_CompleteChallengesSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055DF")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

/// <summary>
/// Keeps a single ClassID next to a ClassIDs array. The array is null in a default instance, so
/// check it before indexing.
/// </summary>
[Token(Token = "0x2001520")]
public struct SubGoal_CompleteClassSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055EB")]
	[FieldOffset(Offset = "0x0")]
	public int NumPassed;

	[Token(Token = "0x40055EC")]
	[FieldOffset(Offset = "0x4")]
	public int ClassID;

	[Token(Token = "0x40055ED")]
	[FieldOffset(Offset = "0x8")]
	public int[] ClassIDs;
}

[Token(Token = "0x2001523")]
public struct SubGoal_CompleteExtraTuitionSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055F5")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x2001526")]
public struct SubGoal_CompleteInboxRequestsSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055F9")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x2001529")]
public struct SubGoal_CompleteJanitorJobsSaveData : ISubGoalSaveData
{
	[Token(Token = "0x40055FE")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x200152E")]
public struct SubGoal_CompletePatientEmergencyChallengesSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005606")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x2001532")]
public struct SubGoal_CompletePersonalGoalsSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400560F")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x2001535")]
public struct SubGoal_CompleteResearchSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005614")]
	[FieldOffset(Offset = "0x0")]
	public int ResearchID;
}

/// <summary>
/// Like the class record, it has both a single CourseID and a CourseIDs array, and the array is
/// null by default.
/// </summary>
[Token(Token = "0x2001538")]
public struct SubGoal_CompleteStudentProjectSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400561A")]
	[FieldOffset(Offset = "0x0")]
	public int CourseID;

	[Token(Token = "0x400561B")]
	[FieldOffset(Offset = "0x8")]
	public int[] CourseIDs;

	[Token(Token = "0x400561C")]
	[FieldOffset(Offset = "0x10")]
	public int CurrentCount;
}

/// <summary>
/// Keeps the target in the record together with the start and current counts. Note that the field
/// order here differs from the percent records.
/// </summary>
[Token(Token = "0x200153B")]
public struct SubGoal_CourseCountSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005622")]
	[FieldOffset(Offset = "0x0")]
	public int TargetCount;

	[Token(Token = "0x4005623")]
	[FieldOffset(Offset = "0x4")]
	public int StartCount;

	[Token(Token = "0x4005624")]
	[FieldOffset(Offset = "0x8")]
	public int CurrentCount;
}

[Token(Token = "0x200153E")]
public struct SubGoal_CureMedicalIssuesSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400562B")]
	[FieldOffset(Offset = "0x0")]
	public int CompletedCount;
}

[Token(Token = "0x2001541")]
public struct SubGoal_CurePastoralIssuesSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005632")]
	[FieldOffset(Offset = "0x0")]
	public int CompletedCount;
}

[Token(Token = "0x2001545")]
public struct SubGoal_CurePatientsSaveData : ISubGoalSaveData
{
	[Token(Token = "0x400563F")]
	[FieldOffset(Offset = "0x0")]
	public int NumCured;
}

/// <summary>
/// Keeps each recorded ETreatmentOutcome instead of a running total, so any rate has to be worked
/// out from the array. The array is null by default, and adding an outcome means replacing the
/// array because its length is fixed.
/// </summary>
[Token(Token = "0x2001548")]
public struct SubGoal_CureRateSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005647")]
	[FieldOffset(Offset = "0x0")]
	public ETreatmentOutcome[] Outcomes;
}

[Token(Token = "0x200154C")]
public struct SubGoal_CureStreakSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005650")]
	[FieldOffset(Offset = "0x0")]
	public int NumCured;
}

[Token(Token = "0x200154F")]
public struct SubGoal_DepositEctoPlasmSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005655")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

[Token(Token = "0x2001552")]
public struct SubGoal_DiscoverDigSitemItemsSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005659")]
	[FieldOffset(Offset = "0x0")]
	public int CurrentCount;
}

/// <summary>
/// A float total. Once the total is large, small additions start to lose precision, because a float
/// keeps only about seven significant digits.
/// </summary>
[Token(Token = "0x2001558")]
public struct SubGoal_EarnClubXPSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005661")]
	[FieldOffset(Offset = "0x0")]
	public float CurrentXP;
}

/// <summary>
/// An int total, so it wraps past 2,147,483,647 in an unchecked context.
/// </summary>
[Token(Token = "0x200155B")]
public struct SubGoal_EarnKudoshSaveData : ISubGoalSaveData
{
	[Token(Token = "0x4005665")]
	[FieldOffset(Offset = "0x0")]
	public int AmountEarned;
}
