using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Sent when an item's player asset changes (sold or refitted).
    /// </summary>
    public class AssetUpdated : IGameEvent
    {
        public int AssetId;
        public bool RequiresPersistentId;
        public int ItemId;

        public AssetUpdated(int assetId, bool requiresPersistentId, int itemId)
        {
            AssetId = assetId;
            RequiresPersistentId = requiresPersistentId;
            ItemId = itemId;
        }

        public void Raise() => EventBus.Publish(this);
    }
}
