/*
 * An IGameEvent payload pairing an academic activity instance with a RoomInstance in OldRoom.
 */
using BELLENO.Core;

namespace JALTETOR.CampusEvents
{
    public class ClassMoved : IGameEvent
    {
        public RoomInstance OldRoom;
        public AcademicActivityInstance Activity;
    }
}
