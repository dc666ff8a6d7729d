using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// A kind of campus event, with the icon events of that kind are shown with.
    /// </summary>
    public class CampusEventTypeDefinition : ScriptableObject
    {
        public AssetReferenceAtlasedSprite EventTypeIconAssetReference;
    }
}
