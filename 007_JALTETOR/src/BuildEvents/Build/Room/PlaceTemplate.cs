/*
 * An IGameEvent payload carrying one RoomTemplate reference in its RoomTemplate field.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Build.Room
{
    public class PlaceTemplate : IGameEvent
    {
        public RoomTemplate RoomTemplate;
    }
}
