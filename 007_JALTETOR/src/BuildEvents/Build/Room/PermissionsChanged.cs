/*
 * An IGameEvent payload whose only data is the RoomInstance in its Room field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class PermissionsChanged : IGameEvent
    {
        public RoomInstance Room;
    }
}
