// Stand-in for UnityEngine.AddressableAssets.AssetReferenceGameObject, not the real one: only the members this project calls.
using System;

namespace UnityEngine.AddressableAssets
{
    /// <summary>An AssetReference to a prefab.</summary>
    [Serializable]
    public class AssetReferenceGameObject : AssetReferenceT<GameObject>
    {
        public AssetReferenceGameObject(string guid) : base(guid) { }
    }
}
