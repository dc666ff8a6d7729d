using System.Collections;

namespace BELLENO.Core
{
    // The systems game modes reach by name: those the registry holds (added the first time one is reached), and the running singletons.
    public sealed partial class GameSystems
    {
        /// <summary>
        /// When Get finds no T, a new one is made and handed to Add, whose result is returned, so
        /// registration happens on first access.
        /// </summary>
        private T GetOrAdd<T>() where T : IGameSystem, new() => Get(out T system) ? system : Add(new T());

        public JALTETOR.LoadingScreenSystem Loading => GetOrAdd<JALTETOR.LoadingScreenSystem>();
        public JALTETOR.OnlinePlatformSystem Platform => GetOrAdd<JALTETOR.OnlinePlatformSystem>();
        public JALTETOR.AddressableAssetSystem AddressableAssetSystem => GetOrAdd<JALTETOR.AddressableAssetSystem>();
        public JALTETOR.NetworkMigrationSystem NetworkMigration => GetOrAdd<JALTETOR.NetworkMigrationSystem>();
        public JALTETOR.LevelLogicSystem LevelLogic => GetOrAdd<JALTETOR.LevelLogicSystem>();
        public JALTETOR.UIDialogsSystem UIDialogsSystem => GetOrAdd<JALTETOR.UIDialogsSystem>();
        public JALTETOR.GamePersistentData GamePersistentData => GetOrAdd<JALTETOR.GamePersistentData>();
        public JALTETOR.EXPDataSystem EXPData => GetOrAdd<JALTETOR.EXPDataSystem>();
        public JALTETOR.PlayerSystem PlayerSystem => GetOrAdd<JALTETOR.PlayerSystem>();
        public JALTETOR.PlayerController PlayerController => GetOrAdd<JALTETOR.PlayerController>();
        public JALTETOR.TrophySystem TrophySystem => GetOrAdd<JALTETOR.TrophySystem>();
        public JALTETOR.ModListener ModListener => GetOrAdd<JALTETOR.ModListener>();
        public JALTETOR.CheatInput CheatInput => GetOrAdd<JALTETOR.CheatInput>();
        public JALTETOR.LeaderboardsSystem Leaderboards => GetOrAdd<JALTETOR.LeaderboardsSystem>();
        public JALTETOR.SpawningSystem Spawning => GetOrAdd<JALTETOR.SpawningSystem>();
        /// <summary>
        /// These bypass the registry and read each type's own instance on every access.
        /// </summary>
        public JALTETOR.LevelManager LevelManager => JALTETOR.LevelManager.Instance;

        public JALTETOR.HUDManager HUDManager => JALTETOR.HUDManager.Instance;
        /// <summary>
        /// FindObjectOfType scans loaded objects on each access and gives null when no active
        /// PauseMenu exists.
        /// </summary>
        public JALTETOR.PauseMenu PauseMenu => UnityEngine.Object.FindObjectOfType<JALTETOR.PauseMenu>();
        public JALTETOR.Save.SaveSystem SaveSystem => JALTETOR.Save.SaveSystem.GetInstance();
        /// <summary>
        /// LoadUserProfile runs on every read; the result is null when SaveSystem is null.
        /// </summary>
        public JALTETOR.UserProfile UserProfile => SaveSystem?.LoadUserProfile();

        /// <summary>
        /// Made once with this GameSystems instance and never replaced.
        /// </summary>
        public JALTETOR.PerformanceBenchmark PerformanceBenchmark { get; } = new JALTETOR.PerformanceBenchmark();
        public JALTETOR.GameConfiguration GameConfiguration { get; } = new JALTETOR.GameConfiguration();
        public BELLENO.MapData.CombinedMapManager CombinedMapData { get; } = new BELLENO.MapData.CombinedMapManager();

        /// <summary>
        /// After a mode has loaded: takes its loading screen down.
        /// </summary>
        public IEnumerator PostLoadingScreenAsync()
        {
            // Reading Loading goes through GetOrAdd, so this registers the loading system if it
            // was not yet; yielding lets the caller wait until the screen is hidden.
            if (Loading != null)
                yield return Loading.HideLoadingScreenAsync();
        }
    }
}
