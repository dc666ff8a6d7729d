// Stand-in for UnityEngine.AddressableAssets.AssetReferenceSprite, not the real one: only the members this project calls.
using System;

namespace UnityEngine.AddressableAssets
{
    /// <summary>An AssetReference to a sprite.</summary>
    [Serializable]
    public class AssetReferenceSprite : AssetReferenceT<Sprite>
    {
        public AssetReferenceSprite(string guid) : base(guid) { }
    }
}
