using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A character held as a game item, that can own props.
/// </summary>
public class CharacterItemInstance : GameItemInstance
{
    public CharacterItemInstance(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
        : base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
    {
    }
}
