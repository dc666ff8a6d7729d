using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A game item laid as a quad on the terrain.
/// </summary>
public class GameItemInstanceQuad : GameItemInstance
{
	public GameItemInstanceQuad(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
		: base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
	{
	}
}
