/*
 * Defines three build events as data-only classes implementing IGameEvent. Each names the parent
 * floor area involved, and none has behaviour, so a handler learns only what the raiser assigned
 * to the fields.
 */
namespace JALTETOR.BuildEvents.Build
{
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D6A")]
	public class BlueprintDragAreaChanged : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400901C"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance ParentFloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D68")]
	public class CancelBuild : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400901B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance ParentFloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D67")]
	public class CompleteBuild : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009019"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance ParentFloorArea;

		/// <summary>
		/// Only CompleteBuild carries a room definition, naming which room was built.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400901A"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.RoomDefinition BuiltRoomDefinition;
	}
}
