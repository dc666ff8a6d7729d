using System.Collections.Generic;
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The course values the menus and the course manager read besides the saved state.
/// </summary>
public partial class CourseConfig
{
	public int CourseID;
	public int PositionIndexInMenu;
	public string name;
	public string courseNameKey;
	public int sharedKeyID;
	public int DurationYears;
	public int Months;
	public int DifficultyLevel;
	public Color StudentDifficultyLevelColourUI;
	public int MaxLevel;
	public int levelCap;
	public int UnlockedLevel;
	public int TemporaryLevel { get; set; }
	public int UpgradesThisLevel { get; set; }
	public List<CourseLevel> upgrades = new List<CourseLevel>();
	public CourseLevel finalUpgrades;
	public CourseLevel temporaryUpgrades;
	public List<RoomDefinition> RequiredRooms = new List<RoomDefinition>();
	public List<string> RequiredQualificationsForStaff = new List<string>();
	public int AverageCoursePassedCount;
	public int AverageStudentCount;
	public int CourseApplicantCount;
	public int CourseIntakeValue;
	public int UnspecifiedStudentIntake;
	public int PriceFidelity;
	/// <summary>
	/// Builds a new LocalisedString from courseNameKey on every read, so a changed key shows at
	/// once.
	/// </summary>
	public LocalisedString CourseName => new LocalisedString(courseNameKey);
	public LocalisedString DifficultyName = new LocalisedString();
	public LocalisedString Curriculum = new LocalisedString();
	public List<CourseCategoryDefinition> CourseCategories = new List<CourseCategoryDefinition>();
	public CourseCustomisationFeatureSettings courseCustomisationFeatureSettings = new CourseCustomisationFeatureSettings();
	public bool HasTeachers;
	public bool IsHiring;

	public bool IsActiveNextYear => IsRunning || StartingNextYear;
	/// <summary>
	/// A course at Level 0 is in exactly one of these two states. DayStarted of zero marks the
	/// first start.
	/// </summary>
	public bool IsAtLevel0ForFirstTime => Level == 0 && DayStarted == 0;
	public bool IsAtLevel0ButNotFirstTimeStarting => Level == 0 && DayStarted != 0;

	/// <summary>
	/// TemporaryLevel moves between 0 and Level. With Level 3 and TemporaryLevel 3, incrementing is
	/// refused; with TemporaryLevel 0, decrementing is refused.
	/// </summary>
	public bool CanIncrementLevelFree() => TemporaryLevel < Level;
	public bool CanDecrementLevelFree() => TemporaryLevel > 0;

	public int GetDefaultApplicants() => NumApplicants;
	public int GetDefaultIntake() => DefaultStudentCount;
	public int GetDefaultPrice() => DefaultTuitionFee;

	/// <summary>
	/// With sharedKeyID 12 and index 2 this gives "12_2".
	/// </summary>
	public string GetAtlasedIconID(int index) => $"{sharedKeyID}_{index}";
	/// <summary>
	/// With name "Art" and index 1 this gives "Art_1".
	/// </summary>
	public string GetIconTexture(int index) => $"{name}_{index}";
	/// <summary>
	/// Always returns the default handle.
	/// </summary>
	public SpriteAsyncOperationHandle GetIconHandle() => default;

	/// <summary>
	/// These setters assign unconditionally, with no range check. The CourseInformation value is
	/// stored in UnspecifiedStudentIntake.
	/// </summary>
	public void TrySetValue_CourseApplicants(int value) => CourseApplicantCount = value;
	public void TrySetValue_CourseIntakeValue(int value) => CourseIntakeValue = value;
	public void TrySetValue_CourseInformation(int value) => UnspecifiedStudentIntake = value;

	/// <summary> The course's identity in saves and reports. </summary>
	public UniqueIdentifier UniqueIdentifier => new UniqueIdentifier(Definition != null ? Definition.ID.ToString() : "");

	/// <summary> The teaching time a week the timetable gives the course. </summary>
	public TimetabledHours AverageWeeklyTimetabledHours { get; } = new TimetabledHours();

	/// <summary> The students enrolled on the course. </summary>
	public List<StudentInstance> StudentInstances { get; } = new List<StudentInstance>();

	/// <summary> The course's standing at the university. </summary>
	public CourseStanding University { get; } = new CourseStanding();

	public class TimetabledHours
	{
		/// <summary>
		/// Counted in half hours, so 7 means three and a half hours.
		/// </summary>
		public int HalfHours;
	}

	public class CourseStanding
	{
		public int Rating;
	}
}
