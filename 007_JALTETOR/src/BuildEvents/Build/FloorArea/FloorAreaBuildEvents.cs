/*
 * Defines the floor-area events as IGameEvent classes that hold public reference fields and no
 * logic. Every event names the affected area in FloorArea. Events that relate that area to
 * something else add more fields: a parent pair for moves, a child area for nesting, an item, or a
 * renovation area. A handler receives a filled instance and reads the fields. Nothing here checks
 * them for null or for consistency, so a handler cannot assume that a parent, child or item is
 * present.
 */
namespace JALTETOR.BuildEvents.Build.FloorArea
{
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D8A")]
	public class Added : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009059"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	/// <summary>
	/// BeingMoved has the same three fields as Moved, so the same parent-tracking code can handle
	/// both. The event type is the only thing that tells a listener which of the two it received.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D8E")]
	public class BeingMoved : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400905F"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		/// <summary>
		/// This is the parent before the move, by field name. Comparing it with NewParentFloorArea
		/// is how a handler can find out whether the area changed parent.
		/// </summary>
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009060"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.FloorAreaInstance OldParentFloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009061"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public JALTETOR.FloorAreaInstance NewParentFloorArea;
	}

	/// <summary>
	/// FloorArea is the area that gained ChildFloorArea. ChildAreaRemoved uses the same two-field
	/// shape for the opposite change.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D91")]
	public class ChildAreaAdded : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009064"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009065"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.FloorAreaInstance ChildFloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D92")]
	public class ChildAreaRemoved : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009066"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009067"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.FloorAreaInstance ChildFloorArea;
	}

	/// <summary>
	/// ConstructionStarted, ConstructionChange and ConstructionComplete each carry only the area.
	/// Any further state a handler needs has to come from the FloorAreaInstance itself, not from
	/// the event.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D96")]
	public class ConstructionChange : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400906D"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D97")]
	public class ConstructionComplete : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400906E"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D95")]
	public class ConstructionStarted : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400906C"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D8F")]
	public class Destroyed : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009062"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	/// <summary>
	/// ItemAdded pairs an area with a single GameItemInstance, so one event conveys exactly one
	/// item. ItemRemoved has the same shape.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D93")]
	public class ItemAdded : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009068"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009069"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.GameItemInstance Item;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D94")]
	public class ItemRemoved : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400906A"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400906B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.GameItemInstance Item;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D9B")]
	public class LightingChanged : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009073"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D90")]
	public class MoveCancelled : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009063"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	/// <summary>
	/// Moved has the same fields as BeingMoved, and only the event type separates the two.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D8C")]
	public class Moved : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400905B"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400905C"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.FloorAreaInstance OldParentFloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400905D"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public JALTETOR.FloorAreaInstance NewParentFloorArea;
	}

	/// <summary>
	/// This class shares its name with GameItem.PickedUp in a sibling namespace. Code that imports
	/// both namespaces must qualify which one it means, or the reference is ambiguous.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D8D")]
	public class PickedUp : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400905E"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D8B")]
	public class Removed : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400905A"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	/// <summary>
	/// Like the construction events, RenovationChange carries nothing but the area.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D98")]
	public class RenovationChange : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x400906F"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	/// <summary>
	/// Unlike the other renovation events, RenovationComplete names a second area,
	/// RenovationFloorArea, alongside FloorArea. A handler that needs both must read both fields.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D99")]
	public class RenovationComplete : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009070"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;

		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009071"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public JALTETOR.FloorAreaInstance RenovationFloorArea;
	}

	/// <summary>
	/// The area is the whole payload here, so the tiles that were removed are not listed in the
	/// event.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D9A")]
	public class RenovationTilesRemoved : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009072"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	/// <summary>
	/// WallItemRendererRebuild and WallsVisualUpdated carry only the area, so the wall state to
	/// rebuild or show is read from that instance.
	/// </summary>
	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D9C")]
	public class WallItemRendererRebuild : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009074"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}

	[global::Il2CppDummyDll.TokenAttribute(Token = "0x2001D9D")]
	public class WallsVisualUpdated : BELLENO.Core.IGameEvent
	{
		[global::Il2CppDummyDll.TokenAttribute(Token = "0x4009075"), global::Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public JALTETOR.FloorAreaInstance FloorArea;
	}
}
