/*
 * An IGameEvent payload holding a picked-up managed entity and a ReturnedToCursor flag.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Build.GameItem
{
    public class Pickup : IGameEvent
    {
        public ManagedEntity Item;

        public bool ReturnedToCursor;
    }
}
