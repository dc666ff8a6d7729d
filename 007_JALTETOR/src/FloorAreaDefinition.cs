using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The data asset of a kind of floor area (main area, drag add/subtract areas, a room's floor),
    /// listed in the FloorAreaDatabase.
    /// </summary>
    public class FloorAreaDefinition : ScriptableObjectWithID
    {
        /// <summary> The items the area holds of its own; -1 when it adds no capacity. </summary>
        public int ItemCapacity;
    }
}
