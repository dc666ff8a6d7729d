using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core
{
    /// <summary>
    /// The settings of one game mode, and what App needs to create and load it.
    /// </summary>
    public class GameModeConfig : ScriptableObject
    {
        /// <summary>
        /// DLC the mode needs; the mode loads only when each of them is installed.
        /// </summary>
        public DLCName[] UsesDLCContent;

        public GameMode CachedGameMode;
        public AsyncOperationHandle<GameMode> Cache_GameModeComponent_Handle;
        public GameObject CachedFrontEndLoadingScreen;
        public AsyncOperationHandle<GameObject> Cache_FrontEndLoadingScreen_Handle;

        [SerializeField] private bool _requiresAppResources = true;

        /// <summary>
        /// A config made at run time plays the game mode of the loaded config of type T (GameModeLibrary),
        /// when one has its mode loaded.
        /// </summary>
        protected void UseLoadedGameMode<T>() where T : GameModeConfig
        {
            foreach (GameModeConfig loaded in GameModeLibrary.Configs)
            {
                if (loaded is T && loaded.CachedGameMode != null)
                {
                    CachedGameMode = loaded.CachedGameMode;
                    Cache_GameModeComponent_Handle = loaded.Cache_GameModeComponent_Handle;
                    return;
                }
            }
        }

        public virtual GameMode Create(OnlinePlayerID currentUser)
        {
            return CachedGameMode;
        }

        public virtual void Unload()
        {
        }

        /// <summary>
        /// Whether the app's loading screen is shown while this mode loads.
        /// </summary>
        public virtual bool RequiresAppResources(GameModeConfig config)
        {
            return config != null && config._requiresAppResources;
        }

        /// <summary>
        /// Whether the mode's game object has to be loaded before the mode can start.
        /// </summary>
        public virtual bool RequiresGameObjectResources(GameModeConfig config)
        {
            return config != null && config.CachedGameMode != null;
        }
    }
}
