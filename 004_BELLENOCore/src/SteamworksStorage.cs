/*
 * Hands out the file managers for saves, local, debug and cache files, all created once in the
 * constructor. Local and debug storage share one DiskFileManager instance.
 */
using Steamworks;
using UnityEngine;

namespace BELLENO.Core
{
    public class SteamworksStorage : IPlatformStorage
    {
        private IPlatformFileManager _tempStorage;
        private IPlatformFileManager _persistentStorage;
        private IPlatformFileManager _saveStorage;

        /// <summary>
        /// Saves go to the user's Steam Cloud; local and debug files to the app's persistent data
        /// folder, cache files to its temporary cache folder.
        /// </summary>
        public SteamworksStorage()
        {
            _saveStorage = new SteamworksFileManager();
            _persistentStorage = new DiskFileManager(Application.persistentDataPath);
            _tempStorage = new DiskFileManager(Application.temporaryCachePath);
        }

        public IPlatformFileManager GetCacheStorage() { return _tempStorage; }
        public IPlatformFileManager GetSaveStorage() { return _saveStorage; }
        public IPlatformFileManager GetDebugStorage() { return _persistentStorage; }
        public IPlatformFileManager GetLocalStorage() { return _persistentStorage; }
        /// <summary>
        /// No manager is matched to a path; callers always get null.
        /// </summary>
        public IPlatformFileManager GetFileManagerForPath(string path) { return null; }

        /// <summary>
        /// Tells callers to keep file paths short on this platform.
        /// </summary>
        public bool UseReducedFilePathLengths() { return true; }
        
        public bool ModIOStorageRequiresExplicitCreate() { return true; }

        public bool ModIOStorageExists() { return false; }
        /// <summary>
        /// Always reports success without creating anything, even though ModIOStorageExists always
        /// answers false.
        /// </summary>
        public ModIOStorageCreationResult CreateModIOStorage() { return ModIOStorageCreationResult.Success; }
    }
}
