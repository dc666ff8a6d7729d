/*
 * Declares serializable definitions for staff, academic-year, campus-event and objective goals,
 * each deriving from SubGoalDefinition. Each pairs a localised Description with fields such as
 * counts, levels, a StaffType, a qualification reference, event arrays or raw objective type
 * codes. Each class overrides KeepRunningIfComplete and CreateSubGoal, and all six
 * KeepRunningIfComplete getters here return false. Constructors have empty bodies, so each field
 * starts at its C# default, such as 0 for ints, false for bools, null for arrays and the zero enum
 * value, until deserialization or other code sets it.
 */
namespace JALTETOR
{
	/// <summary>
	/// Definition that pairs a number of levels with one qualification reference.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015D0")]
	[global::System.Serializable]
	public class SubGoal_StaffQualificationLevelUpDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FCB")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60063C1")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2F20", Offset = "0x7E1920", VA = "0x1807E2F20", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063C2")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B25C0", Offset = "0x17B0FC0", VA = "0x1817B25C0", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005750")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		/// <summary>
		/// Int that defaults to 0. Zero and negative values pass through unchecked.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005751")]
		public int NumLevels;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005752")]
		public QualificationLiteDefinition QualificationDefinition;

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063C3")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6A8E0", Offset = "0xE692E0", VA = "0x180E6A8E0")]
		public SubGoal_StaffQualificationLevelUpDefinition()
		{
		}
	}
	/// <summary>
	/// Definition for training staff: a count, a level, a staff type and a qualification.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015D3")]
	[global::System.Serializable]
	public class SubGoal_StaffTrainDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FD0")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60063D0")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2F20", Offset = "0x7E1920", VA = "0x1807E2F20", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063D1")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B3910", Offset = "0x17B2310", VA = "0x1817B3910", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005757")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005758")]
		public int TargetCount;
		/// <summary>
		/// Sits beside TargetCount as a second independent int. Both default to 0, and this class
		/// enforces no relation between them.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005759")]
		public int Level;
		/// <summary>
		/// The field shares its name with its type. The global:: qualification keeps the type
		/// reference unambiguous.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400575A")]
		public global::JALTETOR.StaffType StaffType;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400575B")]
		public QualificationLiteDefinition Qualification;

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063D2")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B3B00", Offset = "0x17B2500", VA = "0x1817B3B00")]
		public SubGoal_StaffTrainDefinition()
		{
		}
	}
	/// <summary>
	/// Same staff type and qualification pair as SubGoal_StaffTrainDefinition, but without
	/// TargetCount or Level. The definition therefore sets no numeric target.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015D7")]
	[global::System.Serializable]
	public class SubGoal_StaffTrainTrackedProgressDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FD5")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60063E0")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2F20", Offset = "0x7E1920", VA = "0x1807E2F20", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063E1")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B4C10", Offset = "0x17B3610", VA = "0x1817B4C10", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005763")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005764")]
		public global::JALTETOR.StaffType StaffType;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005765")]
		public QualificationLiteDefinition Qualification;

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063E2")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public SubGoal_StaffTrainTrackedProgressDefinition()
		{
		}
	}
	/// <summary>
	/// Minimal definition whose only field is Description.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015D9")]
	[global::System.Serializable]
	public class SubGoal_StartAcademicYearDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FDB")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60063F1")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063F2")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B5270", Offset = "0x17B3C70", VA = "0x1817B5270", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005767")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063F3")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public SubGoal_StartAcademicYearDefinition()
		{
		}
	}
	/// <summary>
	/// Extends the campus-event setup shape, an events array plus EventType, with a TargetCount.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015DB")]
	[global::System.Serializable]
	public class SubGoal_StartCampusEventDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FE0")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006400")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006401")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B6160", Offset = "0x17B4B60", VA = "0x1817B6160", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005768")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		/// <summary>
		/// Null until assigned. A null array and an empty array differ, and only the empty one has
		/// a readable Length of 0.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005769")]
		public CampusEventLiteDefinition[] Events;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400576A")]
		public global::JALTETOR.CampusEventType EventType;
		/// <summary>
		/// Defaults to 0, so a definition loaded without this value carries a zero target.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400576B")]
		public int TargetCount;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006402")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x102FB30", Offset = "0x102E530", VA = "0x18102FB30")]
		public SubGoal_StartCampusEventDefinition()
		{
		}
	}
	/// <summary>
	/// Definition that counts objectives by raw type codes, with a switch for whether
	/// already-started objectives count.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015DE")]
	[global::System.Serializable]
	public class SubGoal_StartObjectivesOfTypeDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FE5")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x600640F")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2F20", Offset = "0x7E1920", VA = "0x1807E2F20", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006410")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B6F20", Offset = "0x17B5920", VA = "0x1817B6F20", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400576E")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400576F")]
		public int TargetCount;
		/// <summary>
		/// Bool that defaults to false, so already-started objectives are excluded unless data sets
		/// it to true.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005770")]
		public bool CountObjectivesAlreadyStarted;
		/// <summary>
		/// Objective types are plain ints rather than an enum, so the field accepts any int, and
		/// the array is null until assigned.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005771")]
		public int[] ObjectiveTypes;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006411")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6A8E0", Offset = "0xE692E0", VA = "0x180E6A8E0")]
		public SubGoal_StartObjectivesOfTypeDefinition()
		{
		}
	}
}
