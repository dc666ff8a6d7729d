/*
 * An IGameEvent payload pairing an entity with a PreventSelectionDuringDropOff flag.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR.CampusEvents
{
    public class ArrivalVehicleDroppingOff : IGameEvent
    {
        public Entity ItemEntity;
        public bool PreventSelectionDuringDropOff;
    }
}
