using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Sent when an item's player asset is no longer selected.
    /// </summary>
    public class AssetUnselected : IGameEvent
    {
        public int ItemId;

        public AssetUnselected(int itemId)
        {
            ItemId = itemId;
        }

        public void Raise() => EventBus.Publish(this);
    }
}
