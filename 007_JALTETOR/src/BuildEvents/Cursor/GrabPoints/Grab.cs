/*
 * An IGameEvent payload carrying a single GrabPoint, stored in a field of that name.
 */
using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor.GrabPoints
{
    public class Grab : IGameEvent
    {
        public GrabPoint GrabPoint;
    }
}
