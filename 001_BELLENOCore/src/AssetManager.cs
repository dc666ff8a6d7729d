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
