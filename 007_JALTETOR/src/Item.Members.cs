using Unity.Entities;

namespace JALTETOR
{
	public abstract partial class Item
	{
		/// <summary>
		/// One fire overlay of a burning item: the overlay and what burns, the range, and the
		/// emitter that sounds for it.
		/// </summary>
		public struct BurningState : IBufferElementData
		{
			public Entity OverlayEntity;

			public Entity BurningEntity;

			public Entity BurningOwner;

			public float Range;

			public bool LifeStateFilteringEnabled;

			public ECPOverlay Overlay;

			public StaticFireSystem.Type OverlayType;
		}
	}
}
