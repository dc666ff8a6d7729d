/*
 * An IGameEvent payload whose only data is one HauntedRoom reference in HauntedRoom.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class HauntingEnd : IGameEvent
    {
        public HauntedRoom HauntedRoom;
    }
}
