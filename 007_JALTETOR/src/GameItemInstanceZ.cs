using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A game item cut into the terrain, with its own collision shape.
/// </summary>
public class GameItemInstanceZ : GameItemInstance
{
	public GameItemInstanceZ(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
		: base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
	{
	}

	/// <summary>
	/// The id of the collision shape made for the item.
	/// </summary>
	public int UniqueCollisionID { get; set; }
}
