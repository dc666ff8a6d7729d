/*
 * An IGameEvent payload whose only data is a Unity.Entities Entity stored in Room.
 */
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class AccommodationChanged : IGameEvent
    {
        public Entity Room;
    }
}
