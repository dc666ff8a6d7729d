namespace JALTETOR
{

    [System.Serializable]
    public class AssetReferenceLevelConfig : UnityEngine.AddressableAssets.AssetReferenceT<LevelConfig>
    {
        public AssetReferenceLevelConfig(string guid) : base(guid)
        {
        }

        /// <summary> The level config this reference has loaded (Value null until then). </summary>
        public System.Runtime.CompilerServices.StrongBox<LevelConfig> Level => new System.Runtime.CompilerServices.StrongBox<LevelConfig>(Asset as LevelConfig);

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
