/*
 * An IGameEvent payload with two RoomInstance fields, Room and Instance, plus an Entity.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class Close : IGameEvent
    {
        public RoomInstance Room;

        public RoomInstance Instance;
        public Unity.Entities.Entity InstanceEntity;
    }
}
