using System.Collections;

namespace BELLENO.Core
{
    /// <summary>
    /// The assets the app keeps loaded across game modes. The project keeps none of its own: the
    /// loading screen caches and unloads around each mode load, and file integrity checks are
    /// switched off meanwhile.
    /// </summary>
    public class AssetManager
    {
        public static AssetManager Instance { get; } = new AssetManager();

        /// <summary>
        /// The label of the atlas that holds the UI sprites named by text.
        /// </summary>
        public const string SpriteFolderLabel = "Sprites";

        /// <summary>
        /// A reference to the sprite called spriteName inside the atlas that the label names.
        /// </summary>
        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite GetReferenceFromText(string label, string spriteName)
        {
            return new UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite(label, spriteName);
        }

        public bool FileIntegrityCheckEnabled { get; private set; } = true;

        public void DisableFileIntegrityCheck()
        {
            FileIntegrityCheckEnabled = false;
        }

        public void EnableFileIntegrityCheck()
        {
            FileIntegrityCheckEnabled = true;
        }

        public IEnumerator CacheNecessaryAssets()
        {
            yield break;
        }

        public IEnumerator Unload()
        {
            yield break;
        }
    }
}
