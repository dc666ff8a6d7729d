/*
 * Holds the changing record for one course: its EState, its CourseDefinition and current Level,
 * its fee, intake and applicant figures, its LicenceCost and KudoshCost, its flags for the next
 * year and an OnChanged callback. It joins filterable and sortable item lists through
 * IFilterableItem and ISortableItem, which it serves with NameToFilter, GetFilters and
 * GetLevelFilters. Data for each level comes back as CourseLevel objects, either from the private
 * LevelData or from GetLevelData for a level the caller chooses. Queries that return bool
 * (RequiresLicence, CanStart, CanUpgrade) sit beside void actions (Licence, Start, Upgrade).
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;

namespace JALTETOR;

[Token(Token = "0x20009DD")]
public partial class CourseConfig : IFilterableItem, ISortableItem
{
	/// <summary>
	/// The four states take the underlying values 0 to 3 in the order they are declared, so
	/// reordering them changes any integer that is stored or compared for a state.
	/// </summary>
	[Token(Token = "0x20009DE")]
	public enum EState
	{
		[Token(Token = "0x40026FD")]
		Started,
		[Token(Token = "0x40026FE")]
		ReadyToStart,
		[Token(Token = "0x40026FF")]
		RequiresLicence,
		[Token(Token = "0x4002700")]
		Locked
	}

	/// <summary>
	/// Started is the zero value of EState, so a newly built CourseConfig reads as Started until
	/// State is assigned.
	/// </summary>
	[Token(Token = "0x40026E4")]
	[FieldOffset(Offset = "0x10")]
	public EState State;

	[Token(Token = "0x40026E5")]
	[FieldOffset(Offset = "0x18")]
	public CourseDefinition Definition;

	[Token(Token = "0x40026E6")]
	[FieldOffset(Offset = "0x20")]
	public int Level;

	[Token(Token = "0x40026E7")]
	[FieldOffset(Offset = "0x24")]
	public int DefaultStudentCount;

	[Token(Token = "0x40026E8")]
	[FieldOffset(Offset = "0x28")]
	public int DefaultTuitionFee;

	[Token(Token = "0x40026E9")]
	[FieldOffset(Offset = "0x2C")]
	public int MaxTuitionFee;

	[Token(Token = "0x40026EA")]
	[FieldOffset(Offset = "0x30")]
	public int TuitionFee;

	/// <summary>
	/// NumApplicants is an int, while BonusApplicants and MarketingApplicants below are floats.
	/// Adding a float to it needs an explicit cast, and that cast truncates toward zero, so 12 plus
	/// 2.7 gives 14.
	/// </summary>
	[Token(Token = "0x40026EB")]
	[FieldOffset(Offset = "0x34")]
	public int NumApplicants;

	/// <summary>
	/// IntakePercentage and IntakeMultiplier are floats, so any count derived from them has to be
	/// cast or rounded back to an int.
	/// </summary>
	[Token(Token = "0x40026EC")]
	[FieldOffset(Offset = "0x38")]
	public float IntakePercentage;

	[Token(Token = "0x40026ED")]
	[FieldOffset(Offset = "0x3C")]
	public float IntakeMultiplier;

	[Token(Token = "0x40026EE")]
	[FieldOffset(Offset = "0x40")]
	public float BonusApplicants;

	[Token(Token = "0x40026EF")]
	[FieldOffset(Offset = "0x44")]
	public float MarketingApplicants;

	[Token(Token = "0x40026F0")]
	[FieldOffset(Offset = "0x48")]
	public int LicenceCost;

	[Token(Token = "0x40026F1")]
	[FieldOffset(Offset = "0x4C")]
	public int KudoshCost;

	[Token(Token = "0x40026F2")]
	[FieldOffset(Offset = "0x50")]
	public int DayStarted;

	[Token(Token = "0x40026F3")]
	[FieldOffset(Offset = "0x58")]
	public ObjectiveDefinition Objective;

	[Token(Token = "0x40026F4")]
	[FieldOffset(Offset = "0x60")]
	public LevelObjective ActiveObjective;

	/// <summary>
	/// Licenced and the four next-year flags below start false on a new instance, because false is
	/// the default for bool fields.
	/// </summary>
	[Token(Token = "0x40026F5")]
	[FieldOffset(Offset = "0x68")]
	public bool Licenced;

	[Token(Token = "0x40026F6")]
	[FieldOffset(Offset = "0x69")]
	public bool UpgradedForNextYear;

	[Token(Token = "0x40026F7")]
	[FieldOffset(Offset = "0x6A")]
	public bool StartingNextYear;

	[Token(Token = "0x40026F8")]
	[FieldOffset(Offset = "0x6B")]
	public bool TuitionChangedForNextYear;

	[Token(Token = "0x40026F9")]
	[FieldOffset(Offset = "0x6C")]
	public bool IntakeChangedForNextYear;

	[Token(Token = "0x40026FA")]
	[FieldOffset(Offset = "0x70")]
	public ApplicantBreakdown ApplicantBreakdown;

	/// <summary>
	/// As a multicast delegate, OnChanged is null until a handler is added, so raising it needs a
	/// null check. Each handler receives a CourseConfig.
	/// </summary>
	[Token(Token = "0x40026FB")]
	[FieldOffset(Offset = "0x78")]
	public Action<CourseConfig> OnChanged;

	[Token(Token = "0x17000505")]
	public bool IsRunning
	{
		[Token(Token = "0x600268E")]
		[Address(RVA = "0x13E7D70", Offset = "0x13E6770", VA = "0x1813E7D70")]
		get
		{
			return default(bool);
		}
	}

	/// <summary>
	/// Intake and UncappedIntake are both int properties, but only UncappedIntake has a setter.
	/// Intake can only be read.
	/// </summary>
	[Token(Token = "0x17000506")]
	public int Intake
	{
		[Token(Token = "0x600268F")]
		[Address(RVA = "0x13E7DA0", Offset = "0x13E67A0", VA = "0x1813E7DA0")]
		get
		{
			return default(int);
		}
	}

	[Token(Token = "0x17000507")]
	public bool ChangesForNextYear
	{
		[Token(Token = "0x6002690")]
		[Address(RVA = "0x13E7E10", Offset = "0x13E6810", VA = "0x1813E7E10")]
		get
		{
			return default(bool);
		}
	}

	[Token(Token = "0x17000508")]
	public int UncappedIntake
	{
		[Token(Token = "0x6002691")]
		[Address(RVA = "0x13E7E30", Offset = "0x13E6830", VA = "0x1813E7E30")]
		get
		{
			return default(int);
		}
		[Token(Token = "0x6002692")]
		[Address(RVA = "0x13E7EB0", Offset = "0x13E68B0", VA = "0x1813E7EB0")]
		set
		{
		}
	}

	/// <summary>
	/// Private and without a parameter. Outside code that needs a CourseLevel has to call
	/// GetLevelData and pass the level itself.
	/// </summary>
	[Token(Token = "0x17000509")]
	private CourseLevel LevelData
	{
		[Token(Token = "0x6002693")]
		[Address(RVA = "0x13E7EE0", Offset = "0x13E68E0", VA = "0x1813E7EE0")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x1700050A")]
	public bool HasReachedMaxLevel
	{
		[Token(Token = "0x6002694")]
		[Address(RVA = "0x13E7FA0", Offset = "0x13E69A0", VA = "0x1813E7FA0")]
		get
		{
			return default(bool);
		}
	}

	[Token(Token = "0x1700050B")]
	public float UpgradePoints
	{
		[Token(Token = "0x6002695")]
		[Address(RVA = "0x13E8050", Offset = "0x13E6A50", VA = "0x1813E8050")]
		get
		{
			return default(float);
		}
	}

	[Token(Token = "0x1700050C")]
	public float LevelLearningRatePercentBoost
	{
		[Token(Token = "0x6002696")]
		[Address(RVA = "0x13E8090", Offset = "0x13E6A90", VA = "0x1813E8090")]
		get
		{
			return default(float);
		}
	}

	[Token(Token = "0x1700050D")]
	public int HiringTeacherSkillLevelMax
	{
		[Token(Token = "0x6002697")]
		[Address(RVA = "0x13E80D0", Offset = "0x13E6AD0", VA = "0x1813E80D0")]
		get
		{
			return default(int);
		}
	}

	[Token(Token = "0x1700050E")]
	public int TrainingTeacherSkillLevelMax
	{
		[Token(Token = "0x6002698")]
		[Address(RVA = "0x13E8110", Offset = "0x13E6B10", VA = "0x1813E8110")]
		get
		{
			return default(int);
		}
	}

	[Token(Token = "0x6002699")]
	[Address(RVA = "0x13E8150", Offset = "0x13E6B50", VA = "0x1813E8150")]
	public bool RequiresLicence()
	{
		return default(bool);
	}

	[Token(Token = "0x600269A")]
	[Address(RVA = "0x13E8250", Offset = "0x13E6C50", VA = "0x1813E8250")]
	public void Licence()
	{
	}

	/// <summary>
	/// Provides the LocalisedString that the item lists use for matching, as part of the
	/// IFilterableItem side of this class.
	/// </summary>
	[Token(Token = "0x1700050F")]
	public global::BELLENO.Core.Localisation.LocalisedString NameToFilter
	{
		[Token(Token = "0x600269B")]
		[Address(RVA = "0x13E8500", Offset = "0x13E6F00", VA = "0x1813E8500", Slot = "4")]
		get
		{
			return default(global::BELLENO.Core.Localisation.LocalisedString);
		}
	}

	/// <summary>
	/// Returns a List of ItemsListFilterBase, while GetLevelFilters below returns a fixed-size
	/// array of ItemLevelFilter.
	/// </summary>
	[Token(Token = "0x600269C")]
	[Address(RVA = "0x13E8540", Offset = "0x13E6F40", VA = "0x1813E8540", Slot = "5")]
	public List<ItemsListFilterBase> GetFilters()
	{
		return null;
	}

	[Token(Token = "0x600269D")]
	[Address(RVA = "0x95DDE0", Offset = "0x95C7E0", VA = "0x18095DDE0", Slot = "6")]
	public ItemLevelFilter[] GetLevelFilters()
	{
		return null;
	}

	/// <summary>
	/// Takes the level from the caller, so it can look up data for a level other than the current
	/// one.
	/// </summary>
	[Token(Token = "0x600269E")]
	[Address(RVA = "0x13E86A0", Offset = "0x13E70A0", VA = "0x1813E86A0")]
	public CourseLevel GetLevelData(int requestedLevel)
	{
		return null;
	}

	[Token(Token = "0x600269F")]
	[Address(RVA = "0x13E8740", Offset = "0x13E7140", VA = "0x1813E8740")]
	public bool CanStart()
	{
		return default(bool);
	}

	[Token(Token = "0x60026A0")]
	[Address(RVA = "0x13E8860", Offset = "0x13E7260", VA = "0x1813E8860")]
	public bool CanUpgrade()
	{
		return default(bool);
	}

	/// <summary>
	/// Maps an int teacher training level to an int course level.
	/// </summary>
	[Token(Token = "0x60026A1")]
	[Address(RVA = "0x13E8920", Offset = "0x13E7320", VA = "0x1813E8920")]
	public int GetLevelForTraining(int teacherTrainingLevel)
	{
		return default(int);
	}

	/// <summary>
	/// A caller that leaves out the argument passes false for isInitialCourse.
	/// </summary>
	[Token(Token = "0x60026A2")]
	[Address(RVA = "0x13E89A0", Offset = "0x13E73A0", VA = "0x1813E89A0")]
	public void Start(bool isInitialCourse = false)
	{
	}

	/// <summary>
	/// A caller that leaves out the argument passes true for invokeOnChangedEvent.
	/// </summary>
	[Token(Token = "0x60026A3")]
	[Address(RVA = "0x13E8AB0", Offset = "0x13E74B0", VA = "0x1813E8AB0")]
	public void Upgrade(bool invokeOnChangedEvent = true)
	{
	}
}
