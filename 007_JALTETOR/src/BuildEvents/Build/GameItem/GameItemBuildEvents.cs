/*
 * Defines events about single game items as IGameEvent classes with public fields only. Most of
 * them carry the GameItemInstance concerned. Create and CustomisationSwatchIndexChange instead
 * carry a GameItemDefinition with a swatch index, so they describe an item type rather than an
 * existing placed instance.
 */
namespace JALTETOR.BuildEvents.Build.GameItem
{
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D7C")]
	public class CancelMaintenanceRequest : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009048"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemInstance Item;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D7F")]
	public class CancelUpgrade : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400904B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemInstance Item;
	}

	/// <summary>
	/// Copy names the source item only, so the copy's placement is not part of the event.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D72")]
	public class Copy : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400902D"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemInstance Item;
	}

	/// <summary>
	/// Create holds the definition, the swatch index and the target floor area for a new item.
	/// Nothing here range-checks CustomisationSwatchIndex, so a negative or oversized value passes
	/// through as given.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D6F")]
	public class Create : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009026"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemDefinition Definition;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009027"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public int CustomisationSwatchIndex;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009028"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public JALTETOR.FloorAreaInstance TargetFloorArea;
	}

	/// <summary>
	/// Index applies to the definition as a whole, because the event holds no instance.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D81")]
	public class CustomisationSwatchIndexChange : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400904D"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemDefinition Definition;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400904E"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public int Index;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D82")]
	public class LitterCleaned : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400904F"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemInstance Item;
	}

	/// <summary>
	/// ReturnedToCursor is a flag the raiser sets. A newly constructed event holds false, so a
	/// raiser that never assigns the flag reports false.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D71")]
	public class PickedUp : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400902B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.GameItemInstance Item;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400902C"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public bool ReturnedToCursor;
	}
}
