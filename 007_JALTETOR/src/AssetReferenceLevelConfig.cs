namespace JALTETOR
{

    [System.Serializable]
    public class AssetReferenceLevelConfig : UnityEngine.AddressableAssets.AssetReferenceT<LevelConfig>
    {
        public AssetReferenceLevelConfig(string guid) : base(guid)
        {
        }

        /// <summary>
        /// Limits the editor picker to .asset files, so only ScriptableObject assets such as level
        /// configs can be assigned; null paths are rejected.
        /// </summary>
        public override bool ValidateAsset(string path)
        {
            return path != null && path.EndsWith(".asset");
        }
    }
}
