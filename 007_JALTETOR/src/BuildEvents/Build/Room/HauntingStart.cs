/*
 * An IGameEvent payload carrying a single HauntedRoom, stored in a field of that name.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class HauntingStart : IGameEvent
    {
        public HauntedRoom HauntedRoom;
    }
}
