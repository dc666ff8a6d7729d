using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A game item that is a whole room, with its enabled state.
	/// </summary>
	public class RoomItemInstance : GameItemInstance
	{
		public class RoomItemState
		{
			public bool Enabled = true;
		}

		public readonly RoomItemState State = new RoomItemState();

		public RoomItemInstance(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
			: base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
		{
		}
	}
}
