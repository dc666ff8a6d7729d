/*
 * Declares serializable subgoal definitions for player actions, each deriving from
 * SubGoalDefinition and holding the settings for one kind of goal as public fields. The fields
 * include a localised Description plus the targets, counts and room, course or campus-event
 * references that kind of goal needs. Every class overrides the same two base members:
 * KeepRunningIfComplete, whose getter returns false in each class here, and CreateSubGoal, which
 * returns an ISubGoal. The classes share no state with each other. Every constructor body is
 * empty, so each field keeps its C# default unless deserialized data or other code assigns it.
 */
namespace JALTETOR
{
	/// <summary>
	/// Goal definition that pairs one TargetLevel with an explicit array of rooms. Unlike the
	/// plural-rooms variant below, it stores no room count.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015B0")]
	[global::System.Serializable]
	public class SubGoal_RoomPrestigeLevelDefinition : SubGoalDefinition
	{
		/// <summary>
		/// Overrides the base property, so a read through a SubGoalDefinition reference lands here.
		/// The getter ignores every field, so the result is false for any instance whatever its
		/// data.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000F94")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006319")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		/// <summary>
		/// Virtual override: a call through a SubGoalDefinition reference dispatches to this body,
		/// whose return type is fixed by the base class.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x600631A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17A9EC0", Offset = "0x17A88C0", VA = "0x1817A9EC0", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		/// <summary>
		/// Fully qualified with global:: so that a same-named type declared inside JALTETOR cannot
		/// shadow the BELLENO localisation type.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005713")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		/// <summary>
		/// Plain int with no clamping: it starts at 0, and negative values or values up to
		/// 2,147,483,647 are accepted.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005714")]
		public int TargetLevel;
		/// <summary>
		/// Array reference that is null until assigned, because the constructor body is empty.
		/// Reading Length on null throws, so null and an empty array are different cases for any
		/// reader.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005715")]
		public RoomLiteDefinition[] Rooms;

		[Il2CppDummyDll.TokenAttribute(Token = "0x600631B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6A8E0", Offset = "0xE692E0", VA = "0x180E6A8E0")]
		public SubGoal_RoomPrestigeLevelDefinition()
		{
		}
	}
	/// <summary>
	/// Variant that stores a RoomCount instead of a room list. A definition of this kind therefore
	/// names how many rooms are involved, not which rooms.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015B3")]
	[global::System.Serializable]
	public class SubGoal_RoomsPrestigeLevelDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000F99")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006327")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006328")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AA600", Offset = "0x17A9000", VA = "0x1817AA600", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005718")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005719")]
		public int TargetLevel;
		/// <summary>
		/// Int that defaults to 0. Nothing in this class checks it against TargetLevel or limits
		/// its range.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400571A")]
		public int RoomCount;

		/// <summary>
		/// The empty body means that field values come only from C# defaults or from whatever
		/// deserialization writes later.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6006329")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AA6C0", Offset = "0x17A90C0", VA = "0x1817AA6C0")]
		public SubGoal_RoomsPrestigeLevelDefinition()
		{
		}
	}
	/// <summary>
	/// Definition that combines an int power threshold, an int room count and a list of room type
	/// codes.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015B6")]
	[global::System.Serializable]
	public class SubGoal_RoomsTreatmentPowerDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000F9E")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006335")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006336")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AB2B0", Offset = "0x17A9CB0", VA = "0x1817AB2B0", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400571D")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400571E")]
		public int TargetPower;
		/// <summary>
		/// Defaults to 0, like TargetPower beside it. Neither int is validated here.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400571F")]
		public int RequiredRoomCount;
		/// <summary>
		/// Room types are stored as raw ints rather than an enum, so the field type accepts any int
		/// value. The array is null until assigned, and an empty array is a distinct value.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005720")]
		public int[] RoomTypes;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006337")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AA6C0", Offset = "0x17A90C0", VA = "0x1817AA6C0")]
		public SubGoal_RoomsTreatmentPowerDefinition()
		{
		}
	}
	/// <summary>
	/// Definition for running a campus event. It references one event, an event type, one room and
	/// a run duration in seconds.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015B9")]
	[global::System.Serializable]
	public class SubGoal_RunCampusEventsDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FA3")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006343")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006344")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17ACCB0", Offset = "0x17AB6B0", VA = "0x1817ACCB0", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005723")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005724")]
		public CampusEventLiteDefinition CampusEvent;
		/// <summary>
		/// The field has the same name as its type. The global::JALTETOR qualification makes the
		/// declaration name the type unambiguously, whereas inside this class the bare name could
		/// bind to the field.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005725")]
		public global::JALTETOR.CampusEventType CampusEventType;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005726")]
		public RoomLiteDefinition Room;
		/// <summary>
		/// Stored as float and defaulting to 0f. Whole seconds stay exact only up to 16,777,216
		/// (about 194 days); above that, adjacent whole-second values can collapse to the same
		/// float.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005727")]
		public float RunTimeInSeconds;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006345")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public SubGoal_RunCampusEventsDefinition()
		{
		}
	}
	/// <summary>
	/// Smallest course definition: it holds only Description and a single Course reference.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015BC")]
	[global::System.Serializable]
	public class SubGoal_RunCourseDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FA8")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006355")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006356")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AD1E0", Offset = "0x17ABBE0", VA = "0x1817AD1E0", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005732")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005733")]
		public CourseLiteDefinition Course;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006357")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public SubGoal_RunCourseDefinition()
		{
		}
	}
	/// <summary>
	/// Definition with a single boolean switch beside the description.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015BE")]
	[global::System.Serializable]
	public class SubGoal_SelectPlotDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FAD")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006363")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006364")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AD850", Offset = "0x17AC250", VA = "0x1817AD850", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005734")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		/// <summary>
		/// Defaults to false because the constructor assigns nothing, so data must set it
		/// explicitly for it to be true.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005735")]
		public bool MustHavePlotObjective;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006365")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public SubGoal_SelectPlotDefinition()
		{
		}
	}
	/// <summary>
	/// Definition that uses a growable List of rooms, where the other room definitions here use a
	/// fixed array, together with a RequiredCount.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015C0")]
	[global::System.Serializable]
	public class SubGoal_SellRoomDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FB2")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006372")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006373")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AE7D0", Offset = "0x17AD1D0", VA = "0x1817AE7D0", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005736")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		/// <summary>
		/// Int that defaults to 0. Nothing here relates it to the number of entries in Rooms.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005737")]
		public int RequiredCount;
		/// <summary>
		/// List reference that is null until assigned. Reading Count or enumerating null throws, so
		/// a reader must handle null separately from an empty list.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005738")]
		public global::System.Collections.Generic.List<RoomLiteDefinition> Rooms;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006374")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6A8E0", Offset = "0xE692E0", VA = "0x180E6A8E0")]
		public SubGoal_SellRoomDefinition()
		{
		}
	}
	/// <summary>
	/// Definition that takes an array of events plus an EventType. Unlike
	/// SubGoal_StartCampusEventDefinition, it carries no TargetCount.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015C4")]
	[global::System.Serializable]
	public class SubGoal_SetupCampusEventDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FB7")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006384")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006385")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17AF630", Offset = "0x17AE030", VA = "0x1817AF630", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400573E")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400573F")]
		public CampusEventLiteDefinition[] Events;
		/// <summary>
		/// Enum field that defaults to the zero value of CampusEventType, whether or not that value
		/// is a named member.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005740")]
		public global::JALTETOR.CampusEventType EventType;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006386")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public SubGoal_SetupCampusEventDefinition()
		{
		}
	}
}
