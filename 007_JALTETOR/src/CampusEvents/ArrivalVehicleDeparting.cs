/*
 * An IGameEvent payload with an entity, a drop-off selection flag and a float delay value.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR.CampusEvents
{
    public class ArrivalVehicleDeparting : IGameEvent
    {
        public Entity ItemEntity;
        public bool PreventSelectionDuringDropOff;
        public float SelectabilityDelayAfterDeparture;
    }
}
