/*
 * An IGameEvent payload naming, through its Room field, one room instance.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class PromptSell : IGameEvent
    {
        public RoomInstance Room;
    }
}
