using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Where an item's icon comes from: a prefab to render, or a fallback icon asset.
    /// </summary>
    [System.Serializable]
    public class GameItemIconSpec
    {
        public enum EIconReferenceType
        {
            None,
            Prefab,
            Fallback,
        }

        /// <summary>
        /// A reference to an icon asset by its path; valid when it names one.
        /// </summary>
        [System.Serializable]
        public class AssetReference
        {
            public string AssetPath;

            public bool IsReferenceValid => !string.IsNullOrEmpty(AssetPath);
        }

        public GameObject IconPrefab;

        public AssetReference FallbackIconReference = new AssetReference();

        public void SetFallbackIconReference(AssetReference reference) => FallbackIconReference = reference;
    }
}
