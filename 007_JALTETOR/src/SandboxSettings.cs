/*
 * Holds the choices for a new sandbox game: small enums for unlock rules and on/off toggles,
 * default numbers, and public fields for the picked level, configs, money and rules. It has no
 * methods, so whatever code builds or reads a sandbox sets and checks these fields directly.
 */
using System.Collections.Generic;

namespace JALTETOR;

public class SandboxSettings
{
	public enum CoursesOptions
	{
		AllUnlocked,
		RequireLicences
	}

	/// <summary>
	/// On is listed first, so it has value 0. Any OptionsToggle field left unassigned, such as
	/// Disasters, therefore reads as On.
	/// </summary>
	public enum OptionsToggle
	{
		On,
		Off
	}

	/// <summary>
	/// Each of these unlock enums puts AllUnlocked first, so a field that is never set defaults to
	/// everything unlocked.
	/// </summary>
	public enum ItemsOptions
	{
		AllUnlocked,
		UnlockWithKudosh
	}

	public enum RoomsOptions
	{
		AllUnlocked,
		UnlockWithKudosh
	}

	public enum UpgradesOptions
	{
		AllUnlocked,
		UnlockWithKudosh
	}

	public enum RoomCustomisationOptions
	{
		AllUnlocked,
		UnlockWithKudosh
	}

	public enum StaffCustomisationOptions
	{
		AllUnlocked,
		UnlockWithKudosh
	}

	public enum LandscapingOptions
	{
		AllUnlocked,
		UnlockWithKudosh
	}

	/// <summary>
	/// Default is value 0, so an unset PlotsOwned reads as Default, not All.
	/// </summary>
	public enum PlotsOwnedOptions
	{
		Default,
		All
	}

	/// <summary>
	/// These are const, so their values are built into any code that reads them when it is
	/// compiled.
	/// </summary>
	public const int DefaultCash = 100000;

	public const int DefaultKudosh = 1000;

	public const float DefaultIncomeMultiplier = 1f;

	public const int DefaultUniversityLevel = 1;

	public const int DefaultUniversityRating = 1;

	public const string DefaultName = "";

	public const int DefaultCoursePoints = 20;

	/// <summary>
	/// Only this class can change the mode, because the setter is private.
	/// </summary>
	public SandboxCreateNewMenu.ESandboxMode SelectedMode
	{
		get;
		private set;
	}

	/// <summary>
	/// The level the settings start with, and the level picked for the new campus.
	/// </summary>
	public LevelConfig InitialLevel;

	public LevelConfig SelectedLevel;

	public CoursesConfig CoursesConfig;

	public FinanceManagerConfig FinanceManagerConfig;

	public ChallengesManagerConfig ChallengesManagerConfig;

	/// <summary>
	/// These lists have no initializer, so they stay null until assigned.
	/// </summary>
	public List<EnvironmentSettingsConfig> TemperatureConfigs;

	public List<JobApplicantManagerConfig> StaffHiringConfigs;

	public List<LevelScriptDefinition> LevelScriptDefinitions;

	public string UserDefinedName;

	public int LevelID;

	public int Cash;

	public int Kudosh;

	public float IncomeMultiplier;

	public int MonthlyAllowance;

	public CoursesOptions Courses;

	public int CoursePoints;

	public int StaffHiring;

	public int Temperature;

	public RoomsOptions Rooms;

	public ItemsOptions Items;

	public UpgradesOptions Upgrades;

	public PlotsOwnedOptions PlotsOwned;

	public int Objectives;

	public OptionsToggle OptionalObjectives;

	public OptionsToggle VIPVisits;

	public OptionsToggle Disasters;

	public OptionsToggle Invaders;

	public OptionsToggle StaffOnTour;

	public OptionsToggle StudentCrazes;

	public RoomCustomisationOptions RoomCustomisation;

	public StaffCustomisationOptions StaffCustomisation;

	public LandscapingOptions Landscaping;

	public int InitialUniversityRating;

	public int InitialUniversityLevel;

	private GameModeSandbox _gameMode;
}
