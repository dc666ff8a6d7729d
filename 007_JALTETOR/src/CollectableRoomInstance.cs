using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A room item that can be collected; its children are not selected on their own.
    /// </summary>
    public class CollectableRoomInstance : GameItemInstance
    {
        public CollectableRoomInstance(GameItemDefinition definition, int? customisationSwatchIndex, Vector3 localPosition, float rotation, bool createChildItems, FloorAreaInstance floorArea, bool createActivities, params InteractionSaveData[] interactions)
            : base(definition, customisationSwatchIndex, localPosition, rotation, createChildItems, floorArea, createActivities, interactions)
        {
        }
    }
}
