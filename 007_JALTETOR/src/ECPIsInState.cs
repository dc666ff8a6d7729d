using Unity.Entities;

namespace JALTETOR
{
	/// <summary> A character's current state and the spot it has reserved. </summary>
	public struct ECPIsInState : IComponentData
	{
		public CurrentStateValue State;

		public Spot ReservedSpot;

		/// <summary> A reserved spot: the item it belongs to. </summary>
		public struct Spot
		{
			public Entity Item;
		}
	}
}
