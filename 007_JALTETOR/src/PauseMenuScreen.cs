using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The pause menu: made from its prefab, closed, when a level's game mode is created and removed
    /// when another mode is; opening it pauses the world's game systems, unpausing closes it and lets
    /// them run again.
    /// </summary>
    public static class PauseMenuScreen
    {
        /// <summary>
        /// The Addressables key of the pause menu's prefab.
        /// </summary>
        public const string MenuKey = "PauseMenu";

        /// <summary>
        /// The level's pause menu; null while no level's game mode is made.
        /// </summary>
        public static PauseMenu Menu { get; private set; }

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void OnBoot()
        {
            GameMode.Created += OnGameModeCreated;
        }

        /// <summary>
        /// Each mode starts unpaused; a level's makes its menu, any other removes it.
        /// </summary>
        private static void OnGameModeCreated(GameModeConfig config)
        {
            Unpause();
            if (config is LevelGameModeConfig)
            {
                if (Menu == null)
                    Menu = Addressables.InstantiateAsync(MenuKey).Result.GetComponent<PauseMenu>();
            }
            else if (Menu != null)
            {
                Object.Destroy(Menu.gameObject);
                Menu = null;
            }
        }

        /// <summary>
        /// Opens the level's pause menu and pauses the world; nothing happens outside a level.
        /// </summary>
        public static void Open()
        {
            if (Menu == null || Menu.IsOpen)
                return;
            UIStatusData.GamePause.isActive = true;
            World.Active.PauseAllSystems();
            Menu.OpenMenu();
            Menu.OnToggled.Invoke(true);
        }

        public static void Unpause()
        {
            UIStatusData.GamePause.isActive = false;
            World.Active.ResumeAllSystems();
            if (Menu != null && Menu.IsOpen)
                Menu.CloseMenu();
        }
    }
}
