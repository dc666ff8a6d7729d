using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A game item laid out on the campus tiles.
    /// </summary>
    public class TileBasedGameItem : GameItemInstance
    {
        public TileBasedGameItem(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
            : base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
        {
        }
    }
}
