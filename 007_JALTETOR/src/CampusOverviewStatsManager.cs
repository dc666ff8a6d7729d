/*
 * Declares a campus-wide statistics system that plugs into the game's lifecycle as an IGameSystem
 * and a MustCallDestroy object, with hooks to register and unregister events, save, restore and
 * destroy. It keeps private caches of staff and student instances, entities, attributes and
 * satisfaction ratings, along with grouped course scores, staff by qualification, relationship
 * tallies and issue counters, and exposes matching read-only properties. Its query methods mostly
 * take an optional yearsInThePast offset that defaults to 0. A nested YearlyStatsStorage holds a
 * bounded list of YearlyStats records, and delegate fields plus RoomStat entries carry per-room
 * rating data.
 */
using System.Collections.Generic;
using JALTETOR.CampusEvents;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public class CampusOverviewStatsManager : MustCallDestroy, IGameSystem
    {
        /// <summary>
        /// Being a float constant, dividing a float by it keeps the fraction, so 75 / 100f gives
        /// 0.75 rather than the 0 that integer division by 100 would give.
        /// </summary>
        const float MaximumCharacterHappiness = 100f;
private LevelConfig _levelConfig;

private CampusState _campusState;

private FinanceManager _financeManager;

private ClubManager _clubManager;

private RelationshipManager _relationshipManager;

private Metagame _metagame;

private List<StaffInstance> _cachedStaffInstances;

private List<StudentInstance> _cachedStudentInstances;

private List<ECStaff> _cachedStaff;

private List<ECStudent> _cachedStudents;

private List<ECCharacterAttributes> _cachedStaffAttributes;

private List<ECCharacterAttributes> _cachedStudentAttributes;

private List<ECSatisfactionRatingStaff> _cachedStaffSatisfaction;

private List<ECSatisfactionRatingStudent> _cachedStudentSatisfaction;

/// <summary>
/// Each course maps to a running count and sum, so an average is Sum / Count; for example, 4 scores
/// totalling 260 give 65. GetAllCourseScoreAverages returns this same dictionary type.
/// </summary>
private List<CourseLiteDefinition> _cachedUniqueCourseLiteDefinition;

private Dictionary<CourseLiteDefinition, (int Count, float Sum)> _cachedCourseScoreAverages;

private Dictionary<int, List<float>> _cachedCourseScores;

private Dictionary<int, List<StaffInstance>> _staffByQualification;

private Dictionary<int, int> _studentRelationshipCounts;

private Dictionary<RelationshipLevel.ELevelType, int> _studentRelationshipLevelCounts;

private int _numberOfUnqualifiedStaff;

private int _numberOfStudentsNotInAClub;

private int _numMedicalIssues;

private int _numPastoralIssues;

/// <summary>
/// Because this is a public const, the value 10 is copied into every assembly that reads it, so
/// changing it only takes effect there once those assemblies are rebuilt.
/// </summary>
public const int MaxYearlyStats = 10;

/// <summary>
/// This is a public field of struct type, so reading it into a local makes a copy. Changing
/// NextAvailable or MaxLength on that copy leaves this field untouched, while the Summaries list
/// reference is shared by both.
/// </summary>
public YearlyStatsStorage YearlyStatsContainer;

public List<StaffInstance> StaffInstances { get; }

public List<StudentInstance> StudentInstances { get; }

public override void Destroy()
{
}

public void RegisterEvents()
{
}

public void UnregisterEvents()
{
}

/// <summary>
/// Because the save data is passed by ref, the method can write to the caller's own variable, not
/// to a copy.
/// </summary>
public void Save(ref LevelSaveData saveData)
{
}

public void RestoreFromSave(LevelSaveData saveData)
{
}

/// <summary>
/// This method is static and takes the storage by ref, so any change it makes to the struct's
/// NextAvailable, MaxLength or Summaries lands in the caller's variable. A by-value parameter would
/// only change a copy.
/// </summary>
public static void FixupYearlyStatsContainerFromBeforeCampusOverviewStatsYearFieldAdded(int lastCompletedYear, ref YearlyStatsStorage storage)
{
}

private void OnAcademicYearStart(AcademicYearStart e)
{
}

private void OnAcademicYearEnd(AcademicYearEnd e)
{
}

public void RefreshData()
{
}

public string CampusName { get; }

public LevelStarRank CampusStarRank { get; }
public int NumberOfRooms { get; }

public int CampusYearsRunning { get; }

public int NumberOfStudentsNotInAClub { get; }

public int NumMedicalIssues { get; }

public int NumPastoralIssues { get; }

public List<ECStaff> StaffEntities { get; }

public List<ECStudent> StudentEntities { get; }

public List<ECCharacterAttributes> StaffAttributes { get; }

public List<ECCharacterAttributes> StudentAttributes { get; }

public List<ECSatisfactionRatingStaff> StaffSatisfaction { get; }

public List<ECSatisfactionRatingStudent> StudentSatisfaction { get; }

public List<CourseLiteDefinition> UniqueCourseLiteDefinitions { get; }

public Dictionary<int, List<StaffInstance>> StaffByQualification { get; }

public Dictionary<int, List<ClubMembership>> Clubs { get; }

public Dictionary<int, int> StudentRelationshipCounts { get; }

public Dictionary<RelationshipLevel.ELevelType, int> StudentRelationshipLevelCounts { get; }

/// <summary>
/// When the argument is left out, callers get yearsInThePast = 0, the same default used by the
/// other per-year queries in this class.
/// </summary>
public int CampusLevel(int yearsInThePast = 0)
        {
		  return default(int);
		}

public int NumberOfStudents(int yearsInThePast = 0)
        {
		  return default(int);
		}

public int StudentIntake(int yearsInThePast = 0)
        {
		  return default(int);
		}


        public int NumberOfStaff(int yearsInThePast = 0)
        {
		  return default(int);
		}

/// <summary>
/// Unlike NumberOfStaff, this count takes no yearsInThePast argument.
/// </summary>
public int NumberOfStaffSubtype(EStaffType type)
        {
		  return default(int);
		}

public int NumberOfStaffInTraining()
        {
		  return default(int);
		}


        public float AverageStaffQualificationLevel()
        {
		  return default(float);
		}

public float AverageStudentAcademicLevel()
        {
		  return default(float);
		}

public float AverageStudentAssessmentScore(int yearsInThePast = 0)
        {
		  return default(float);
		}


        public float CampusRating(int yearsInThePast = 0)
        {
		  return default(float);
		}

public float CampusPassRate()
        {
		  return default(float);
		}

public float CampusLifetimeGraduationRate()
        {
		  return default(float);
		}


        public int NumberOfGraduates(int yearsInThePast = 0)
        {
		  return default(int);
		}

public int TotalGraduates()
        {
		  return default(int);
		}

public int TotalFailures()
        {
		  return default(int);
		}

public int TotalDropouts()
        {
		  return default(int);
		}

public int DropoutWarnings()
        {
		  return default(int);
		}


        public float AverageRoomPrestigeLevel()
        {
		  return default(float);
		}


        /// <summary>
        /// The return type is nullable, so callers must check for the no-value case before reading
        /// the summary.
        /// </summary>
        public FinanceManager.YearlySummary? GetYearlyFinances(int yearsInThePast = 0)
        {
		  return default(FinanceManager.YearlySummary?);
		}


        /// <summary>
        /// normaliseNaughtToOne is optional and false when omitted; AverageStudentAttribute and
        /// AverageStudentHappinessWithHistory take the same flag.
        /// </summary>
        public float AverageStaffAttribute(EAttribute attribute, bool normaliseNaughtToOne = false)
        {
		  return default(float);
		}


        public float AverageStudentAttribute(EAttribute attribute, bool normaliseNaughtToOne = false)
        {
		  return default(float);
		}

public float AverageStudentHappinessWithHistory(int yearsInThePast = 0, bool normaliseNaughtToOne = false)
        {
		  return default(float);
		}


        public float AverageStaffAttractivenessSatisfaction()
        {
		  return default(float);
		}

public float AverageStaffTemperatureSatisfaction()
        {
		  return default(float);
		}

public float AverageStaffRoomPrestigeSatisfaction()
        {
		  return default(float);
		}

public float AverageStaffCareerSatisfaction()
        {
		  return default(float);
		}

public float AverageStaffSalarySatisfaction()
        {
		  return default(float);
		}

public float AverageStaffPersonalSatisfaction()
        {
		  return default(float);
		}


        public float AverageStudentAttractivenessSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentTemperatureSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentRoomPrestigeSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentClubSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentAccommodationSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentRelationshipSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentTuitionFeeSatisfaction()
        {
		  return default(float);
		}

public float AverageStudentPersonalSatisfaction()
        {
		  return default(float);
		}

public Dictionary<CourseLiteDefinition, (int Count, float Sum)> GetAllCourseScoreAverages()
        {
		  return default(Dictionary<CourseLiteDefinition, (int Count, float Sum)>);
		}


        public List<float> GetAssessmentScoresForCourse(CourseLiteDefinition course)
        {
		  return default(List<float>);
		}

/// <summary>
/// The yearly history is bounded: MaxLength holds the capacity passed to the length constructor,
/// and NextAvailable is the index kept alongside Summaries.
/// </summary>
public struct YearlyStatsStorage
        {
            /// <summary>
            /// Chaining to this() zero-initialises every field before the body runs, leaving
            /// Summaries null and both ints at 0 unless the body sets them.
            /// </summary>
            public YearlyStatsStorage(int length) : this()
        {
		}

            public YearlyStatsStorage(YearlyStatsStorage other) : this()
        {
		}

            public int Add(YearlyStats summary)
        {
		  return default(int);
		}

            public int FindIndexOfMostRecentFinishedYear()
        {
		  return default(int);
		}

            /// <summary>
            /// This follows the try pattern: index is assigned on every path, but it is only
            /// meaningful when the method returns true.
            /// </summary>
            public bool FindFromYear(int year, out int index)
        {
		  index = default(int);
		  return default(bool);
		}


            /// <summary>
            /// YearlyStats is a struct, so this returns Nullable&lt;YearlyStats&gt;, and callers
            /// test HasValue before reading Value.
            /// </summary>
            public YearlyStats? GetStatsFromYearsPast(int yearsInPast)
        {
		  return default(YearlyStats?);
		}

            public bool IsValid()
        {
		  return default(bool);
		}

public List<YearlyStats> Summaries;

public int NextAvailable;

public int MaxLength;
}

/// <summary>
/// Because this is a value type, Summaries[i] returns a copy, so Summaries[i].Ended = true does not
/// compile. To change an entry, read it into a local, modify the local, then assign it back with
/// Summaries[i] = local.
/// </summary>
public struct YearlyStats
        {
            public int Year;

            public bool Ended;

            public float AverageAssessmentScores;

            public int CampusLevel;

            public float CampusReputation;

            public int StaffCount;

            public float CampusRating;

            public float StudentHappiness;

            public int GraduateCount;

            public int StudentIntake;

            public int StudentCount;
        }

        /// <summary>
        /// These are public delegate fields, not events, so any holder can invoke them, and
        /// assigning with = replaces every existing subscriber, while += adds one. A field with no
        /// subscribers is null, so raise it with ?.Invoke.
        /// </summary>
        public System.Action EvtMonthComplete;
        /// <summary>
        /// The year-complete notification carries an AcademicYearStart payload, the same type that
        /// OnAcademicYearStart receives.
        /// </summary>
        public System.Action<AcademicYearStart> EvtYearComplete;

        /// <summary> Raised when a room joins or leaves the campus's stats. </summary>
        public System.Action<RoomInstance> EvtRoomAdded;
        public System.Action<RoomInstance> EvtRoomRemoved;

        /// <summary> The stats of each rated room. </summary>
        public List<RoomStat> Stats { get; } = new List<RoomStat>();

        /// <summary> Students per place in student rooms and living spaces. </summary>
        public StatValue<float> TotalStudentsPerStudentRoomsAndLivingSpaces;

        /// <summary> One room's ratings. </summary>
        public class RoomStat
        {
            /// <summary>
            /// Each room is held against one ERoomRank value, and the field name is used exactly as
            /// spelled.
            /// </summary>
            public ERoomRank AassignedRankCondition;
            public StatValue<float> CurrentCompletionRateRatio;
            public StatValue<float> CurrentRoomLevelRatio;
            /// <summary>
            /// These are two independent flags that nothing in this class links, so the intended
            /// state and the actual state of counting towards completion and level ratings can
            /// differ.
            /// </summary>
            public bool ShouldCountTowardsCompletionAndLevelRatings;
            public bool DoesCountTowardsCompletionAndLevelRatings;
            public float RoomRating;
        }
    }
}
