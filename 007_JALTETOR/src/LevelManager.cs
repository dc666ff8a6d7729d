using System;
using System.Collections;
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core;
using static BELLENO.Core.Platform;
using BELLENO.Core.VersionNumbering;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    public partial class LevelManager : StaticGameSystem<LevelManager>, IGameSystem
    {
        /// <summary>
        /// Whether a campus is loaded and being played.
        /// </summary>
        public bool IsInCampus => CampusState.Get() != null;

        /// <summary>
        /// The current level.
        /// </summary>
        private Level _level;

        /// <summary>
        /// Monotonic increasing ID assigned to each playable level. Needed to discount stopped but still running routines/tasks.
        /// </summary>
        private int _levelSessionID;

        /// <summary>
        /// True when a level load has been requested and hasn't finished. Use to ensure only one level loads at a time.
        /// </summary>
        private bool _levelLoadQueued;

        /// <summary>
        /// True when a quick save has been requested and has not finished, use to ensure only one level loads at a time, can use raw function anytime though.
        /// </summary>
        private bool _wantsToQuickSave;

        /// <summary>
        /// True when a quick load has been requested and hasn't finished, use to ensure only one level loads at a time, see above.
        /// </summary>
        private bool _wantsToQuickLoad;

        /// <summary>
        /// True when a request to restart the current level has been requested and hasn't finished, use to ensure only one level loads at a time, see above.
        /// </summary>
        private bool _wantsToRestartLevel;

        /// <summary>
        /// True when a quick load has been requested (but not yet performed) for the current frame. At the beginning of next frame will no longer be true.
        /// </summary>
        private bool _quickLoadRequested;

        /// <summary>
        /// The number of months since the last auto-save event, used to calculate when the next autosave should occur.
        /// </summary>
        private int _monthsSinceLastAutoSave = 0;

        /// <summary>
        /// All the levels that the player can start the game on.
        /// </summary>
        private LevelConfig[] _allLevels;

        /// <summary>
        /// Handle to the async operation for all the level configs we loaded from addressables.
        /// </summary>
        private AsyncOperationHandle<IList<GameObject>> _levelConfigsOperationHandle;

        /// <summary>
        /// Handle for the metagame dependencies loaded alongside the level configs; kept so the
        /// loaded assets can be released together later.
        /// </summary>
        private AsyncOperationHandle<IList<UnityEngine.Object>> _metagameDependenciesOperationHandle;
        /// <summary>
        /// Exposed read-only so callers cannot replace entries in the loaded level list.
        /// </summary>
        public IReadOnlyList<LevelConfig> AllLevels => _allLevels;

        /// <summary>
        /// Only has a private setter, so only this manager can mark a load as in progress.
        /// </summary>
        public bool LoadingLevel { get; private set; }

        public LevelState State { get; private set; }

        public Level Level => _level;

        /// <summary>
        /// True while no level is loaded, as in the main menu.
        /// </summary>
        public static bool InMainMenu => Instance == null || Instance.Level == null;

        /// <summary>
        /// Null when no level is active, rather than throwing.
        /// </summary>
        public LevelConfig LevelConfig => _level?.Config;

        /// <summary>
        /// Returns a bool so a listener can report whether the save load may go ahead.
        /// </summary>
        public Func<bool> OnPreLoadLevelSave; // Callback

        public Action OnPreQuickLoad; // Callback

        /// <summary>
        /// Returns a bool so a listener can report whether the scenario start may go ahead.
        /// </summary>
        public Func<bool> OnPreLoadAndStartScenario;

        public Action OnLevelTransitionReady;

        public Action OnLevelRestart;

        private LevelAccountManager _levelAccountManager;

        // Ensures only one instance of game ever has access to save files.
        public bool CanAccessSave()
        {
            // Delegates to the account manager, which throws if it has not been assigned yet.
            return _levelAccountManager.CanAccessSave();
        }

        public void SetupInputActions()
        {

        }

        /// <summary>
        /// Leaves the level (DestroyLevelAsync, run to its end at once) and stops listening for restarts.
        /// </summary>
        public override void Destroy()
        {
            for (IEnumerator destroyLevel = DestroyLevelAsync(); destroyLevel.MoveNext();) { }
            EventBus.RemoveListener<RequestRestartLevelEvent>(OnRequestRestartLevelEvent);
            base.Destroy();
        }
        /// <summary>
        /// This loads the addressables data required to run the levels.
        /// </summary>
        /// <returns></returns>
        public IEnumerator PreloadLevelConfigs(AssetReferenceLevelConfig[] allLevels)
        {
            // Yields once and finishes, so a caller waiting on it resumes on the next frame
            // without any configs loaded.
            yield return null;
        }

        static void AddDLCLevels(List<string> references)
        { }

        private HashSet<string> GatherMetagameDependencies()
        {
            // Returns null rather than an empty set, so callers must null-check before iterating.
            return null;
        }

        /// <summary>
        /// Fetch a LevelConfig by its ID.
        /// </summary>
        public LevelConfig GetLevelConfig(int levelID)
        {
            // Returns null for any ID, including unknown ones, so callers must handle a missing
            // config.
            return null;
        }

        void RequestSave()
        {}
        /// <summary>
        /// Overload matching the Input System action callback signature so it can be bound to an
        /// input action directly.
        /// </summary>
        void RequestSave(InputAction.CallbackContext context)
        { }
        private void OnRequestQuickSaveEvent(RequestQuickSaveEvent requestEvent)
        {
        }

        void RequestLoad()
        { }
        /// <summary>
        /// Overload matching the Input System action callback signature so it can be bound to an
        /// input action directly.
        /// </summary>
        void RequestLoad(InputAction.CallbackContext context)
        { }
        private void OnRequestQuickLoadEvent(RequestQuickLoadEvent requestEvent)
        {
        }
        /// <summary>
        /// Saves the level to the current slot: its time and what its systems hold, with a header
        /// naming the career's foundation, the level and the time of the save.
        /// </summary>
        public void QuickSave()
        {
            var saveData = new LevelSaveData { Version = LevelSaveDataVersion.OnePastLatest - 1, LevelID = LevelConfig.UniqueID, Time = Timeline.Instance.Save() };
            World.Active.GameSystems.Get(out ArrivalsManager arrivalsManager);
            arrivalsManager.Save(ref saveData.ArrivalsSaveData);
            GameApp.Instance.SaveSystem.StoreLevelSave(LevelConfig, saveData,
                new SaveFileHeader { Name = Metagame.Instance?.FoundationName ?? "", LevelName = LevelConfig.name, Timestamp = DateTime.UtcNow });
        }
        void QuickLoad()
        { }

        /// <summary>
        /// Coroutine to load a level from a save file.
        /// </summary>
        /// <param name="saveFile"></param>
        /// <param name="levelConfig"></param>
        /// <returns></returns>
        public IEnumerator QuickLoadLevelCoroutine(SaveFileHeader saveFile, LevelConfig levelConfig)
        {
            // Yields a single frame and ends without loading.
            yield return null;
        }

        /// <summary>
        /// Returns the config of the level with the most recent save.
        /// </summary>
        /// <param name="mostRecentLevelSave"></param>
        /// <returns></returns>
        public LevelConfig GetLatestSaveConfig(out SaveFileHeader mostRecentLevelSave)
        {
            // The out parameter must be assigned on every path; null means no recent save was
            // found.
            mostRecentLevelSave = null;
            return null;
        }

        /// <summary>
        /// Begins a coroutine to restart the active level to its starting state (without losing account/career related data and momentum).
        /// </summary>
        void RequestRestartLevel()
        {
            if (_wantsToRestartLevel)
                return;
            _wantsToRestartLevel = true;
            RestartLevel();
        }
        void OnRequestRestartLevelEvent(RequestRestartLevelEvent requestEvent)
        {
            RequestRestartLevel();
        }
        void RestartLevel()
        {
            GameApp.Instance.StartCoroutine(RestartLevelCoroutine());
        }

        /// <summary>
        /// Coroutine to restart the active level to its starting state (without losing account/career related data and momentum).
        /// </summary>
        /// <returns>Yield result.</returns>
        private IEnumerator RestartLevelCoroutine()
        {
            LevelConfig levelConfig = LevelConfig;
            yield return DestroyLevelAsync();
            yield return LoadAndTransitionToLevelCoroutine(levelConfig, LevelLoadMode.Restart, ELoadingScreenRequest.None, true);
            OnLevelRestart?.Invoke();
            // The level starts again unpaused, as each game mode does.
            PauseMenuScreen.Unpause();
            _wantsToRestartLevel = false;
        }

        /// <summary>
        /// Coroutine to start a level. This is intended to be paired with a loading screen to
        /// fade in/out of the level.
        /// </summary>
        /// <param name="levelConfig">The config asset for the level to load.</param>
        /// <param name="levelLoadMode">How the level is loaded.</param>
        /// <param name="loadingScreenRequest">The loading screen to show.</param>
        /// <param name="isFadingInOutOfLevel">Whether to fade in/out of the level.</param>
        /// <returns>Yield result.</returns>
        public IEnumerator LoadAndTransitionToLevelCoroutine(LevelConfig levelConfig, LevelLoadMode levelLoadMode, ELoadingScreenRequest loadingScreenRequest, bool isFadingInOutOfLevel)
        {
            _levelLoadQueued = true;
            LoadingLevel = true;
            State = LevelState.Loading;
            _levelSessionID++;
            if (loadingScreenRequest == ELoadingScreenRequest.Show || loadingScreenRequest == ELoadingScreenRequest.ShowHide)
                yield return GameApp.Instance.ShowLoadingScreen(isFadingInOutOfLevel);

            yield return levelConfig.LoadAssets();
            LoadPerformanceStats performanceStats = default;
            LevelSaveDataAndHeader saveData = levelLoadMode is LevelLoadMode.BrandNew or LevelLoadMode.Restart ? null : LoadSaveData(GameApp.Instance, levelConfig, ref performanceStats);
            _level = new Level { Config = levelConfig, IsLoadingFromSaveData = saveData != null };

            // The campus as the level's scenario lays it out, and the systems that run it.
            CampusState.Set(new CampusState());
            levelConfig.ScenarioV2.ApplyToLevel();
            GameSystems gameSystems = World.Active.GameSystems;
            var arrivalsManager = new ArrivalsManager(levelConfig.ArrivalMethodDatabase);
            gameSystems.Add(new Timeline());
            gameSystems.Add(arrivalsManager);
            if (saveData != null)
            {
                Timeline.Instance.RestoreFromSave(ref saveData.LevelSaveData.Time, saveData.LevelSaveData.Version);
                arrivalsManager.Load(in saveData.LevelSaveData.ArrivalsSaveData, PermissiveMode.Permissive);
            }

            yield return TransitionToLoadedLevelCoroutine(false);
            if (loadingScreenRequest == ELoadingScreenRequest.ShowHide || loadingScreenRequest == ELoadingScreenRequest.Hide)
                yield return GameApp.Instance.HideLoadingScreen(isFadingInOutOfLevel);
            _levelLoadQueued = false;
        }

        /// <summary>
        /// Display a message saying the save file data is too old to be restored.
        /// </summary>
        private void DisplayOldSaveMessage(LevelSaveDataVersion saveVersion)
        {
        }
        
        /// <summary>
        /// Load the save data corresponding to the level.
        /// Returns null if no save data exists for that config.
        /// </summary>
        /// <param name="levelConfig">Config of the level we want to load the save data for.</param>
        /// <returns></returns>
        private LevelSaveDataAndHeader LoadSaveData(GameApp gameApp, LevelConfig levelConfig, ref LoadPerformanceStats performanceStats)
        {
            // A new game names no save to load.
            if (_saveFile == null)
                return null;
            LevelSaveData? saveData = gameApp.SaveSystem.LoadSave(levelConfig, out SaveFileHeader header);
            return saveData.HasValue ? new LevelSaveDataAndHeader { LevelSaveData = saveData.Value, LevelSaveFileHeader = header } : null;
        }

        /// <summary>
        /// Transition to the loaded level.
        /// </summary>
        /// <param name="requiresLoadingScreenShow">Whether the loading screen needs to be shown.</param>
        /// <returns>Yield result.</returns>
        public IEnumerator TransitionToLoadedLevelCoroutine(bool requiresLoadingScreenShow)
        {
            if (requiresLoadingScreenShow)
                yield return GameApp.Instance.ShowLoadingScreen(true);

            // The level counts as loaded from here: its systems get their post-load call (the timeline reads its config).
            World.Active.LevelIsLoaded = true;
            World.Active.GameSystems.PostLevelLoad();
            _level.IsLoadingFromSaveData = false;
            _level.SaveDataFinishedLoading = true;
            GameState.IsLoadingLevelState = false;
            State = LevelState.Loaded;
            LoadingLevel = false;
            OnLevelTransitionReady?.Invoke();
        }

        public IEnumerator TransitionFromLoadedLevel()
        {
            yield break;
        }

        // Async so that we can yield to the loading bar.
        // The level's systems are told, the timeline and arrivals are removed from the world's game systems
        // and destroyed, and no campus or level is loaded any more.
        private IEnumerator DestroyLevelAsync()
        {
            GameSystems gameSystems = World.Active.GameSystems;
            gameSystems.PostLevelDestroy();
            if (gameSystems.Get(out Timeline timeline))
                gameSystems.Remove(timeline, true);
            if (gameSystems.Get(out ArrivalsManager arrivalsManager))
                gameSystems.Remove(arrivalsManager, true);
            World.Active.LevelIsLoaded = false;
            CampusState.Set(null);
            _level = null;
            State = LevelState.None;
            yield break;
        }
        
        public bool IsLoading()
        {
            // Always false here, so nothing can be reported as loading through this check.
            return false;
        }

        public void Update()
        {
        }

        public void OnRender()
        {
        }

        private void OnTimelineMonthStart(int period, int month, int year)
        {
        }

        public void SetAllLevels(LevelConfig[] availableLevels)
        {
        }

        private BELLENO.Core.Utils.LevelPrefabPool _prefabPool;

        /// <summary>
        /// The pool of UI prefabs of the current level; created on first request when create is set.
        /// </summary>
        public BELLENO.Core.Utils.LevelPrefabPool GetPrefabPool(bool create)
        {
            if (_prefabPool == null && create)
                _prefabPool = new BELLENO.Core.Utils.LevelPrefabPool(null);
            return _prefabPool;
        }
    }
}
