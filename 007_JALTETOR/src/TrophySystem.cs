using UnityEngine.Events;

namespace JALTETOR
{
    /// <summary>
    /// Tells listeners when the player earns a trophy condition, such as collecting every pickup of a room.
    /// </summary>
    public class TrophySystem : BELLENO.Core.IGameSystem
    {
        public UnityEvent AllRoomPickupsCollected = new UnityEvent();

        public void Destroy() => AllRoomPickupsCollected.RemoveAllListeners();
    }
}
