/*
 * An IGameEvent payload pairing a room instance with a CursorModeRoomBuild.EditMode value.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.CursorMode
{
    public class PreRoomBuild : IGameEvent
    {
        public RoomInstance Room;
        public CursorModeRoomBuild.EditMode EditMode;
    }
}
