using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// One interaction offered by an item. Item and ParentItem may differ when the interaction sits
	/// on a child item.
	/// </summary>
	public struct ECInteraction : IComponentData
	{
		public Entity Item;

		public Entity ParentItem;

		public Entity Locator;

		public InteractionTag Tags;

		/// <summary>
		/// A precomputed hash used when matching searches. It must be recomputed whenever the
		/// fields it is built from change.
		/// </summary>
		public int SearchHash;

		public bool SetItemExclusiveUse;

		public IgnoreType IgnoreType;

		/// <summary>
		/// OptionalIndex is a plain int, with no sentinel value defined by this struct.
		/// </summary>
		public int OptionalIndex;

		public bool DoNotQueueIfFull;

		/// <summary>
		/// MaxQueue is read together with DoNotQueueIfFull, which decides what happens once the
		/// queue reaches this size.
		/// </summary>
		public int MaxQueue;

		public bool DisableQueuesInClass;

		/// <summary>
		/// A multiplier applied to the interaction score. Zero removes the score, and values below
		/// zero reverse it.
		/// </summary>
		public float ScoreScale;

		public UIDFlags UIDFlags;

		/// <summary>
		/// Whether someone is using the interaction now.
		/// </summary>
		public InteractionOccupyState Occupancy;

		/// <summary>
		/// Set while the interaction's item is broken; a new interaction works.
		/// </summary>
		public bool NotFunctional;
	}
}
