/*
 * Declares serializable definitions for spending goals, each pairing an AmountToSpend with a
 * localised Description; the course-points variant also references a Course. Cash is typed long
 * while the other two amounts are int, so a cash target can reach 9,223,372,036,854,775,807
 * whereas the others stop at 2,147,483,647. Each class overrides KeepRunningIfComplete, whose
 * getter returns false, and CreateSubGoal. Each has an empty constructor, so every field starts at
 * its default until data fills it.
 */
namespace JALTETOR
{
	/// <summary>
	/// The only spending definition whose amount is a long.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015C7")]
	[global::System.Serializable]
	public class SubGoal_SpendCashDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FBC")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6006393")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006394")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B0320", Offset = "0x17AED20", VA = "0x1817B0320", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005743")]
		public long AmountToSpend;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005744")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;

		[Il2CppDummyDll.TokenAttribute(Token = "0x6006395")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1619400", Offset = "0x1617E00", VA = "0x181619400")]
		public SubGoal_SpendCashDefinition()
		{
		}
	}
	/// <summary>
	/// Definition that ties an int spending amount to one Course.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015CA")]
	[global::System.Serializable]
	public class SubGoal_SpendCoursePointsDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FC1")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60063A3")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063A4")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B0E70", Offset = "0x17AF870", VA = "0x1817B0E70", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005747")]
		public int AmountToSpend;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005748")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x4005749")]
		public CourseLiteDefinition Course;

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063A5")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16083E0", Offset = "0x1606DE0", VA = "0x1816083E0")]
		public SubGoal_SpendCoursePointsDefinition()
		{
		}
	}
	/// <summary>
	/// Same shape as the cash definition but with an int amount and no other reference.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x20015CD")]
	[global::System.Serializable]
	public class SubGoal_SpendKudoshDefinition : SubGoalDefinition
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x17000FC6")]
		public override bool KeepRunningIfComplete
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x60063B2")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
			get
			{
				return default(bool);
			}
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063B3")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x17B1730", Offset = "0x17B0130", VA = "0x1817B1730", Slot = "5")]
		public override ISubGoal CreateSubGoal()
		{
			return default(ISubGoal);
		}

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400574C")]
		public int AmountToSpend;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		[Il2CppDummyDll.TokenAttribute(Token = "0x400574D")]
		public global::BELLENO.Core.Localisation.LocalisedString Description;

		[Il2CppDummyDll.TokenAttribute(Token = "0x60063B4")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16083E0", Offset = "0x1606DE0", VA = "0x1816083E0")]
		public SubGoal_SpendKudoshDefinition()
		{
		}
	}
}
