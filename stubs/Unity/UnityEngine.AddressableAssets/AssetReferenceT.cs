// Stand-in for UnityEngine.AddressableAssets.AssetReferenceT, not the real one: only the members this project calls.
using System;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.AddressableAssets
{
    /// <summary>An AssetReference to an asset of type TObject.</summary>
    [Serializable]
    public class AssetReferenceT<TObject> : AssetReference where TObject : Object
    {
        public AssetReferenceT(string guid) : base(guid) { }

        public virtual AsyncOperationHandle<TObject> LoadAssetAsync() => LoadAssetAsync<TObject>();

        /// <summary>The asset as the editor holds it; a player has no editor assets, so none is found.</summary>
        public virtual bool GetEditorAsset(out TObject editorAsset)
        {
            editorAsset = null;
            return false;
        }
    }
}
