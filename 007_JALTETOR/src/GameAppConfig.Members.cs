using System;

namespace JALTETOR
{
    /// <summary>
    /// The prefabs the app makes at start, the DLC loading display and where saves are kept.
    /// </summary>
    public partial class GameAppConfig
    {
        [Serializable]
        public class StaticPrefabs
        {
            public UIRootCanvases UIScaleManagerPrefab;
        }

        [Serializable]
        public class DLCLoadingDevMode
        {
            public TMPro.TMP_Text DLCLoadingText;
        }

        /// <summary>
        /// The folder, under the platform's save location, that save games are written to.
        /// </summary>
        public const string SaveGameSubDirectory = "Saves";

        public StaticPrefabs StaticPrefabConfig;

        public DLCLoadingDevMode DLCLoadingDevModeConfig;
    }
}
