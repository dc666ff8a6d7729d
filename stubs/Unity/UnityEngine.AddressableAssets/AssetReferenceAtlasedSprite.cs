// Stand-in for UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite, not the real one: only the members this project calls.
using System;

namespace UnityEngine.AddressableAssets
{
    /// <summary>An AssetReference to a sprite of a sprite atlas (the sprite's name is the SubObjectName).</summary>
    [Serializable]
    public class AssetReferenceAtlasedSprite : AssetReferenceT<Sprite>
    {
        public AssetReferenceAtlasedSprite() : base("") { }

        public AssetReferenceAtlasedSprite(string guid) : base(guid) { }

        /// <summary>The sprite named subObjectName in the atlas with the given GUID.</summary>
        public AssetReferenceAtlasedSprite(string guid, string subObjectName) : base(guid) { SubObjectName = subObjectName; }
    }
}
