using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Course permission for one content item of a room; shown with the item's own widget prefab.
    /// </summary>
    public class RoomContentItemPermission : IRoomPermission
    {
        public RoomPermission ContentItem;

        public AssetReferenceAtlasedSprite Icon => ContentItem?.Icon;

        public string DisplayName => ContentItem?.DisplayName;
    }
}
