using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The building the plots stand in, with its floors by id.
    /// </summary>
    public class Building
    {
        public static Building Instance { get; } = new Building();

        public Dictionary<int, FloorArea> Floors = new Dictionary<int, FloorArea>();

        /// <summary> The floor of the id, or null. </summary>
        public FloorArea GetFloor(int floorId) => Floors.TryGetValue(floorId, out FloorArea floor) ? floor : null;
    }
}
