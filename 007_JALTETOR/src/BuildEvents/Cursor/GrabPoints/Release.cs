using BELLENO.Core;

namespace JALTETOR.BuildEvents.Cursor.GrabPoints
{
    public class Release : IGameEvent
    {
        // The grab point that was released
        public GrabPoint GrabPoint;
    }
}
