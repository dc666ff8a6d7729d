namespace JALTETOR;

public partial class StudentInstance
{
	/// <summary> True when there is no student. </summary>
	public static bool operator !(StudentInstance student) => student is null;

	public readonly StudentInventory Inventory = new StudentInventory();

	public StudentHappiness CurrentHappiness = new StudentHappiness();

	/// <summary> The saved record of an archived student; null while the student is at school. </summary>
	public PastStudentData PastStudentsData;

	/// <summary> An archived student's record from their past school; null while the student is at school. </summary>
	public PastSchoolData PastSchoolData;

	/// <summary> The student's queue-management score, as the inspector's queue widget shows it. </summary>
	public float lqm;

	/// <summary> The student's accommodation this year and its cost; none is recorded by default. </summary>
	public (string, float) GetAccommodationSummaryForCurrentYear() => (_accommodationSummary, _accommodationCost);

	private string _accommodationSummary = string.Empty;

	private float _accommodationCost;

	/// <summary> The student's definition as it stands in this game. </summary>
	public StudentRuntimeDefinition RuntimeDefinition;

	/// <summary> How many friends the student's group must hold before a second friend is shown. </summary>
	public class FriendlyDistributionTable
	{
		public int startCount;
	}

	public FriendlyDistributionTable friendlyDistributionTable = new FriendlyDistributionTable();

	/// <summary> The student's health and wellbeing state. </summary>
	public BehaviourController BehaviourController = new BehaviourController();

	/// <summary> The definition the student was made from. </summary>
	public StudentDefinition Definition => RuntimeDefinition != null ? RuntimeDefinition.OriginalData : null;

	/// <summary> Who the student is; null until it is set. </summary>
	public StudentInfo Identity { get; private set; }

	public string Scholarship => Identity != null ? Identity.Scholarship : null;

	public void SetStudentInfo(StudentInfo info)
	{
		Identity = info;
	}

	/// <summary> The route the student follows; ActivityRoute.NONE when none. </summary>
	public ActivityRoute ActivityRoute = ActivityRoute.NONE;

	public CharacterState CharacterState = new CharacterState();

	/// <summary> What the student is distracted by; null for nothing in particular. </summary>
	public InterestDefinition CurrentInterest;

	/// <summary> The student's component on their entity; the default before the entity exists. </summary>
	public ECStudent StudentComponent
	{
		get
		{
			Unity.Entities.World world = Unity.Entities.World.DefaultGameObjectInjectionWorld;
			if (world == null || Entity == Unity.Entities.Entity.Null || !world.EntityManager.HasComponent<ECStudent>(Entity))
				return default;
			return world.EntityManager.GetComponentData<ECStudent>(Entity);
		}
	}

	/// <summary> Where the student stands in their scholarship programme. </summary>
	public ScholarshipProgress ScholarshipForecast { get; } = new ScholarshipProgress();

	/// <summary> Where the student stands on the way to graduation. </summary>
	public GraduationProgress GraduationForecast { get; } = new GraduationProgress();

	/// <summary> The course the student is enrolled on. </summary>
	public CourseConfig University { get; set; }

	/// <summary> The student's attendance on vocational courses. </summary>
	public Attendance BTECAttendance { get; } = new Attendance();

	public EResitStatus ResitStatus { get; set; }

	/// <summary> The grades achieved, oldest first. </summary>
	public System.Collections.Generic.List<AchievedGradeEntry> AchievedGrade { get; } = new System.Collections.Generic.List<AchievedGradeEntry>();

	/// <summary> The result of the last course (null before any). </summary>
	public CoursePassStatus PassStatus { get; set; }

	/// <summary> The modules the student is registered for. </summary>
	public System.Collections.Generic.List<CourseConfig> AttendanceRecord { get; } = new System.Collections.Generic.List<CourseConfig>();

	/// <summary> The courses the student has taken. </summary>
	public System.Collections.Generic.List<CourseHistoryEntry> CourseHistory { get; } = new System.Collections.Generic.List<CourseHistoryEntry>();

	public class ScholarshipProgress
	{
		public int IndexOfScholarshipPhase;
	}

	public class GraduationProgress
	{
		public GraduationTimeline GraduationTimelineDefinition = new GraduationTimeline();
		public int IndexOfGraduationPhase;
	}

	public class GraduationTimeline
	{
		public string Name;
		public int Duration;
	}

	public class Attendance
	{
		public RawAmount AttendanceTotal;
		public RawAmount AttendancePossible;
		public int TextPosition;
	}

	public enum EResitStatus
	{
		None,
		Resitting
	}

	public class AchievedGradeEntry
	{
		public string Result;
	}

	public class CoursePassStatus
	{
		public bool Passed;
	}

	public class CourseHistoryEntry
	{
		public bool? Passed;

		/// <summary> True or false once the course is over; null while it runs. </summary>
		public bool? GetPassedStatus() => Passed;
	}
}
