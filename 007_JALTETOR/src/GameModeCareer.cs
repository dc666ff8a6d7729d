/*
 * Runs the career game mode. Load shows a loading screen, loads the mods manager and metagame
 * configs, and waits for the online platform. It then adds the metagame map scene and initialises
 * the map, which can also open a level picked by the static LevelToLoad. In a Play2Gether session
 * it joins or hosts a room. LoadLevelFromMetagameMap stores the chosen level and load mode, which
 * later transitions read. TransitionToMetagameMapFromLevel hooks LoadMapFromLevel onto the pause
 * menu's hidden event. UnloadMetagameMap tears down the map, the level state and the global render
 * settings, in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.Addressables;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;
using BELLENO.Core.Logging;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public partial class GameModeCareer : GameMode, IModdableGameMode
    {
        /// <summary>
        /// Static, so every instance shares it. It is a one-based index into Config.Levels, and 0
        /// means only the map is loaded. For example, 3 selects Levels[2].
        /// </summary>
        public static int LevelToLoad=0;
        

        /// <summary>
        /// The `as` cast gives null when the base config is some other config type.
        /// </summary>
        public GameModeCareerConfig Config => config as GameModeCareerConfig;


        /// <summary>
        /// Set only inside Play2Gether sessions, by EnsureClientWorld.
        /// </summary>
        private BELLENO.Core.World _world;

        private LevelAccountManager _levelAccountManager;
        private LevelManager _levelManager;
        private LevelConfig _currentLevelConfig;
        private LevelLoadMode _currentLevelLoadMode;
        private int _careerSessionID;
        private AsyncOperationHandle<ModsManagerConfig> _modsManagerConfigOperationHandle;
        private AsyncOperationHandle<MetagameConfig> _metagameConfigOperationHandle;
        private IAddressablesSceneOperation _sceneOperation;
        private MetagameConfig _metagameConfig;
        private ModsManagerConfig _modsManagerConfig;
        private HUDManager _hudManager;

        public Action OnMetamapLoaded;
        public Action<LevelConfig> OnLevelLoaded;
        public MetagameMap MetagameMap { get; private set; }
        private ModsManager ModsManager;

        ModsManager IModdableGameMode.ModsManager => ModsManager;

        /// <summary>
        /// Uses the metagame config's MapScene while that config is held, and
        /// Config.MetagameMapScene otherwise. Load clears _metagameConfig after initialising, so
        /// later reads use the config field.
        /// </summary>
        private string MetagameMapSceneName
        {
            get { return _metagameConfig != null ? _metagameConfig.MapScene : Config.MetagameMapScene; }
        }

        /// <summary>
        /// Set to true at the end of InitialiseMetagameMap and back to false at the end of
        /// UnloadMetagameMap.
        /// </summary>
        public bool MetamapSceneLoaded { get; private set; }

        public override bool IsLoading => base.IsLoading;

        /// <summary>
        /// Yields the mods manager creation so that it finishes before this coroutine ends.
        /// </summary>
        public override IEnumerator OnCreated()
        {
            yield return CreateModsManager();
        }

        public override IEnumerator Load()
        {
            yield return gameSystems.Loading.ShowLoadingScreenAsync();

            _modsManagerConfigOperationHandle = Config.ModsManagerConfig.LoadAssetAsync<ModsManagerConfig>();
            yield return _modsManagerConfigOperationHandle;

            // If the mods config fails to load, exit is started on a separate coroutine and this
            // one stops, leaving the later steps unrun.
            if (!_modsManagerConfigOperationHandle.IsSuccessful())
            {
                Debug.LogError($"Failed to load mods manager config: {_modsManagerConfigOperationHandle.OperationException}");

                ReturnToGameModeOnFailed();
                yield break;
            }

            _modsManagerConfig = _modsManagerConfigOperationHandle.Result;

            _metagameConfigOperationHandle = Config.MetagameConfig.LoadAssetAsync<MetagameConfig>();
            yield return _metagameConfigOperationHandle;

            // This result isn't checked; if it is null, the scene name below falls back to
            // Config.MetagameMapScene.
            _metagameConfig = _metagameConfigOperationHandle.Result;

            // The EOS SDK is initialised only after its initialisation wait, and the online SDK
            // follows it; the platform-ready wait comes last.
            yield return gameSystems.Platform.WaitForEOSInitialisation();
            gameSystems.Platform.InitialiseEOSSDK();
            gameSystems.Platform.InitialiseOnlineSDK();

            yield return gameSystems.Platform.WaitForOnlinePlatformReady();

            // A false result takes the same exit path as a failed config load.
            if (!IsValidMapLoaded())
            {
                ReturnToGameModeOnFailed();
                yield break;
            }

            yield return gameSystems.Loading.ShowLoadingScreenAsync();
            string mapSceneName = _metagameConfig != null ? _metagameConfig.MapScene : Config.MetagameMapScene;
            yield return gameSystems.AddressableAssetSystem.LoadLevel(mapSceneName, LoadSceneMode.Additive);

            yield return new WaitForSecondsRealtime(0.33f);  // Give the map a few frames to at least start loading before we throw the rest at it

            yield return gameSystems.Loading.HideLoadingScreenAsync();

            // Subscribed once per Load, and nothing shown here unsubscribes it.
            MapManager.ModsManager.notifyModsOutmatched += ShowModsOutmatchedPrompt;

            yield return InitialiseMetagameMap();

            // Both configs are dropped after use, so MetagameMapSceneName now resolves to
            // Config.MetagameMapScene.
            _metagameConfig = null;
            _modsManagerConfig = null;

            _hudManager = gameSystems.HUDManager;
            // Actor renderers stay hidden until OnLevelTransitionReady turns them back on.
            _hudManager.ToggleActorRenderers(false);

            if (options.Play2GetherSession.HasValue)
            {
                // A joining client loads the host's level scene additively and rebuilds room
                // templates before connecting. The host only makes sure the world exists before
                // hosting.
                if (NetworkManager.Instance.ConnectingToExistingGame)
                {
                    // Ensuring world is correctly setup for connecting to existing game
                    _world = BELLENO.Core.World.EnsureClientWorld();

                    yield return gameSystems.AddressableAssetSystem.LoadLevel(NetworkManager.Instance.LevelConfig.SceneRef, LoadSceneMode.Additive);
                    InitialiseRoomTemplates(gameSystems);

                    // Connecting to the established game
                    yield return gameSystems.NetworkMigration.ConnectToExistingRoom();
                }
                else
                {
                    // Host is creating game, but we still need to ensure that the world has been constructed
                    _world = BELLENO.Core.World.EnsureClientWorld();

                    // Creating new game as host
                    yield return gameSystems.NetworkMigration.HostCurrentRoom();
                }
            }

            // Subscribers are invoked here and also at the end of InitialiseMetagameMap, so on
            // this path they run twice.
            OnMetamapLoaded?.Invoke();

            yield return gameSystems.PostLoadingScreenAsync();

            yield return new WaitForSeconds(0.5f);
            // The 'MechaPuppetSetup' portion of the MetagameScene seems to handle presence updates for the main menu, causing the latest presence for this current scene
            // to be overriden. Bad.
            MapManager.MacroMap.Config.UpdatePresence();
        }

        private void ReturnToGameModeOnFailed()
        {
            // Runs on GameManager rather than inside Load, so the exit continues after Load's
            // coroutine has stopped with yield break.
            GameManager.Instance.StartCoroutine(ReturnToGameModeOnFailed_Internal());
        }

        private IEnumerator ReturnToGameModeOnFailed_Internal()
        {
            // Without a loading system this returns without leaving the game mode.
            if (gameSystems.Loading == null)
            {
                yield break;
            }

            // Clears any stacked loading screens before showing the one that covers the exit.
            gameSystems.Loading.RemoveAllLoadingScreens();

            yield return gameSystems.Loading.ShowLoadingScreenAsync();

            GameManager.Instance.ExitGameMode();
        }

        /// <summary>
        /// Loads the mods config into ModsManager, registers the level validation listener and
        /// creates MetagameMap. It then loads level logic, optionally prepares the level picked by
        /// LevelToLoad, opens the map and waits for MapLoaded.
        /// </summary>
        private IEnumerator InitialiseMetagameMap()
        {
            yield return _modsManagerConfig.Load(ModsManager);

            // The listener is added on every call, so each run of this method adds another one.
            // Results with empty messages are ignored.
            gameSystems.LevelLogic.Asset.onLevelLogicValidationResult.AddListener(result =>
            {
                if (!string.IsNullOrEmpty(result.resultMessages))
                {
                    LevelValidationResultMessages resultPrompt = new LevelValidationResultMessages();
                    resultPrompt.results = new List<string> { result.resultMessages };
                    // Points the prompt at the level being loaded. For example, LevelToLoad 2
                    // reads Levels[1], and 0 leaves the level null.
                    resultPrompt.level = LevelToLoad > 0 ? Config.Levels[LevelToLoad - 1].Level.Value : null;

                    // Results other than these two cases leave promptType at its default.
                    switch (result.result)
                    {
                        case LevelValidator.ValidationResult.ModifiedLevelLogicOutdated:
                            resultPrompt.promptType = LevelValidationResultMessages.PromptType.ModifiedLevelLogicOutdated;
                            break;
                        case LevelValidator.ValidationResult.ContentMismatch:
                            resultPrompt.promptType = LevelValidationResultMessages.PromptType.ContentMismatch;
                            break;
                    }

                    // Loading screens are removed first so that the dialog is not hidden behind
                    // them.
                    gameSystems.Loading.RemoveAllLoadingScreens();

                    gameSystems.UIDialogsSystem.PushDialog(DialogsConstants.LevelValidationResultPop, resultPrompt);
                }
            });
            

            MetagameMap = new MetagameMap(this);

            yield return gameSystems.LevelLogic.Load();


            //Initialize the LevelMAnager
            _levelAccountManager = new LevelAccountManager();
            // Level setup happens only when a level was picked; with 0 only the map is
            // initialised.
            if (LevelToLoad>0)
            {
                                
                _levelManager = new LevelManager((GameModeCareerConfig)config);

                // If config isn't a GameModeCareerConfig, the level config is null, and that null
                // is passed on to InitialiseMapStage.
                _currentLevelConfig = config is GameModeCareerConfig
                        ? ((GameModeCareerConfig)config).Levels[LevelToLoad-1].Level.Value
                        : null;
                _currentLevelLoadMode = LevelLoadMode.LoggedIn;
                
                // The item tracker, suits and EX data are all loaded for the same level number.
                gameSystems.GamePersistentData.LoadItemTrackerPersistentData(_levelManager.GetLevelNumber());
                gameSystems.GamePersistentData.LoadSuitsPersistentData(_levelManager.GetLevelNumber());
                gameSystems.GamePersistentData.LoadEXPersistentData(_levelManager.GetLevelNumber());
                
                yield return gameSystems.UserProfile.LoadAsync();

                // Wait for the user profile to load up before we load the first level.
                yield return new WaitUntil(() => gameSystems.LevelManager.LevelKnown);
                // Map stage setup waits until the level is known and both the user profile and EXP
                // data report that loading is complete.
                yield return new WaitUntil(() => gameSystems.UserProfile.LoadComplete && gameSystems.EXPData.LoadComplete);

                yield return _levelManager.InitialiseMapStage(_currentLevelConfig, _currentLevelLoadMode);
            }

            // requireMetamapLoad is false, so this only opens the already loaded map through
            // MetagameMap.OpenMap.
            yield return TransitionToMetagameMapCoroutine(true, false);

            yield return new WaitUntil(() => MetagameMap.MapLoaded);

            MetamapSceneLoaded = true;
            OnMetamapLoaded?.Invoke();
        }

        /// <summary>
        /// Scans only the root objects of the active scene for LevelController components. Each
        /// controller that has a NetworkModdableObject gets it moved back to its original parent,
        /// then room templates are filled from the room pool for it.
        /// </summary>
        private static void InitialiseRoomTemplates(GameSystems gameSystems)
        {
            // Discover all LevelControllers in the current Levels
            var levelObjs = new List<GameObject>();
            SceneManager.GetActiveScene().GetRootGameObjects(levelObjs);
            var allLevelControllers = levelObjs
                                  .Select(l => l.GetComponent<BELLENO.LevelController>())
                                  .Where(l => l != null);
            foreach (var ll in allLevelControllers)
            {
                if (ll.NetworkModdableObject)
                {
                    ll.NetworkModdableObject.MoveBackToOriginalParent();
                    gameSystems.Spawning.PopulateRoomTemplatesFromRoomPool(ll.NetworkModdableObject.gameObject);
                }
            }
        }


        /// <summary>
        /// The level and load mode are stored before either branch, because the transition reads
        /// them later. In multiplayer no dialog is shown, and the transition runs with response 0.
        /// Otherwise the dialog calls TransitionToMetagameMapFromLevel, or cancelled.
        /// </summary>
        public void LoadLevelFromMetagameMap(LevelConfig levelConfig, LevelLoadMode levelLoadMode, Action cancelled)
        {
            _currentLevelConfig = levelConfig;
            _currentLevelLoadMode = levelLoadMode;
            if (options.Play2GetherSession.HasValue)
            {
                // No dialog when in MP
                gameSystems.PlayerSystem.OnMultiplayerLevelLoadBegin();
                TransitionToMetagameMapFromLevel(0);
            }
            else
            {
                gameSystems.UIDialogsSystem.PushDialog(DialogsConstants.RequestLevelLoadPop, new LevelLoadPromptProperties { levelConfig = _currentLevelConfig }, TransitionToMetagameMapFromLevel, cancelled);
            }
        }

        /// <summary>
        /// When a loading screen is shown, CanHide stays false until OnLevelTransitionReady sets it
        /// back to true.
        /// </summary>
        private IEnumerator TransitionToLoadedLevelCoroutine(bool requiresLoadingScreenShow)
        {
            if (requiresLoadingScreenShow)
            {
                gameSystems.Loading.CanHide = false;
                yield return gameSystems.Loading.ShowLoadingScreenAsync();
            }

            OnLevelLoaded?.Invoke(_currentLevelConfig);
            GameApp.Instance?.SetRichPresence_InLevel(_currentLevelConfig);
            // Moves the player to their current position with identity rotation, so in effect only
            // the rotation is reset.
            gameSystems.PlayerController.MovePlayerInstantlyToPosition(PlayerLogic.LocalPlayerTransform.position, Quaternion.identity);
            yield return _levelManager.InitialiseMapStage(_currentLevelConfig, _currentLevelLoadMode);

            OnLevelTransitionReady();
        }

        /// <summary>
        /// If the level manager has no Level, this returns before anything below runs, including
        /// CanHide = true and showing the actor renderers.
        /// </summary>
        private void OnLevelTransitionReady()
        {
            if (_levelManager.Level == null)
            {
                return;
            }

            // Badge progress needs to be saved here, so levels can begin keeping track of their own timers and score
            // before the metagame map & level are unloaded.
            gameSystems.TrophySystem.AllRoomPickupsCollected.AddListener(SaveBadgeProgress);
            
            gameSystems.ModListener.enabled = false;
            Physics.SyncTransforms();
            var p = gameSystems.PlayerController;
            p.SetCutsceneActive(false);
            //  Activate performance benchmark only if this is the first time player is loading levels
            bool activatePerformanceBenchmark = !gameSystems.LevelManager.HasMetalLevelStarted;
            gameSystems.ModListener.enabled = true;
            p.FlushEscapeInput();
            gameSystems.Loading.CanHide = true;
            gameSystems.CheatInput.EndCheating();

            gameSystems.HUDManager.ToggleActorRenderers(true);

            if (activatePerformanceBenchmark)
            {
                float[] benchmarkArray = _levelManager.Level.Config.PerformanceBenchmarkInSeconds;
                // The benchmark array is passed on only when it has exactly three entries; any
                // other length passes null.
                PerformanceBenchmark.Activate("Level " + _levelManager.GetLevelNumber(), (benchmarkArray.Length == 3) ? benchmarkArray : null);
                // Each activation adds a listener that stops the stopwatch while the pause menu is
                // open and restarts it when the menu closes.
                gameSystems.PauseMenu.OnToggled.AddListener((bool isActive) => { GameManager.Instance.CombinedGameSystems.PerformanceBenchmark.ToggleStopWatch(!isActive); });
            }

            // Enable updates on levels based on gen.
            if (MapManager.MacroMap.GenComponent())
            {
                // Runs only when the macro map has a gen component: validation first, then the
                // level announcement.
                MapManager.MacroMap.gen.LevelLogicValidated();
                MapManager.MacroMap.gen.AnnounceLevel();
            }
        }
        
        /// <summary>
        /// Option 0 saves and restarts, option 1 does nothing, and any other value logs an error.
        /// The pause toggle is unblocked and cancelled is invoked in every case, and the method
        /// always returns true.
        /// </summary>
        private bool OnRestartLevelOptionSelected(int option,Action cancelled)
        {
            gameSystems.PauseMenu.IsToggleBlocked = false;

            switch (option)
            {
                case 0:
                    SaveGameProgress();
                    RestartLevel();
                    break;
                case 1: // Cancel
                    break;
                default:
                    Debug.LogError("Unknown restart level choice!");
                    break;
            }

            cancelled?.Invoke();

            return true;
        }

        /// <summary>
        /// Option 0 saves, fades actors out and opens the map. Every other value does nothing and
        /// logs nothing, and the method always returns true.
        /// </summary>
        private bool OnLoadNewLevelOptionSelected(int option)
        {
            gameSystems.PauseMenu.IsToggleBlocked = false;

            switch (option)
            {
                case 0:
                    SaveGameProgress();

                    gameSystems.HUDManager.SetActorsAlphaToZero(); 

                    MetagameMap.OpenMap();
                    break;
                case 1: // Cancel
                    break;
            }

            return true;
        }

        /// <summary>
        /// Tears down in order: gen setup, level logic and leaderboards, macro map and actors,
        /// level state, the map object, a wait until the scene is gone, gen reassignment, outliner
        /// and map unload, render globals, and the hash level exit. bLoadingLevel chooses whether
        /// gen logic is handed to the new level.
        /// </summary>
        public IEnumerator UnloadMetagameMap(bool bLoadingLevel=false)
        {
            // Startup of Gen/MetaLevel for CareerModeCampaign Level 0's GMON loading logic, since OnSpawned isn't called for levelObAndCntrls
            if (LevelToLoad >= GameManager.Instance.CombinedGameSystems.GameConfiguration.MetaLevel)
            {
                // Runs only when LevelToLoad is at least the configured MetaLevel.
                GenerationComponent genComp = GameManager.Instance.CombinedGameSystems.CombinedMapData.MacroMap.gen;

                if (genComp)
                {
                    genComp.ManageGen(MapManager.MacroMap.GenInit);

                    // Awake is called by hand, then the object is toggled off and on so that the
                    // component's enable callbacks fire.
                    GameObject go = new GameObject("ConveyorGameSystems");
                    var conveyorBelts = go.AddComponent<ConveyorBeltGameSystemBase>();
                    conveyorBelts.Awake();
                    go.SetActive(false);
                    go.SetActive(true);
                }

            }
            gameSystems.LevelLogic.OnLevelUnloadCleanup();
            gameSystems.Leaderboards.CancelAllLeaderboardDownloads();
            gameSystems.PauseMenu.SetGameplayOptionsEnabled(false);

            MapManager.MacroMap.Shutdown();
            gameSystems.HUDManager.SetActorsAlphaToZero();

            if (gameSystems.LevelManager != null)
            {
                BlockPurchasedModeration.Active = false;
                gameSystems.LevelManager.AbandonCurrentLevel();
            }

            // Level account unloading is skipped inside Play2Gether sessions.
            if (!options.Play2GetherSession.HasValue)
            {
                yield return _levelAccountManager.OnLevelUnloaded(gameSystems);
            }

            // The map reference is cleared only after its Unload coroutine has finished.
            if (this.MetagameMap != null)
            {
                yield return MetagameMap.Unload();
                this.MetagameMap = null;
            }

            // Forcing outliner to refresh after outliner is unloaded:
            // Attempting to wait until Map Unloaded and System.GC.Collect are done.
            // If this logic doesn't work well after MetaMap logic is implemented, consider adding this logic to a new method in MapManager class.
            yield return new WaitUntil(() => !SceneManager.GetSceneByName(MetagameMapSceneName).IsValid());

            // Set meta level
            if (MapManager.MacroMap.gen != null && bLoadingLevel)
            {
                // When loading a level, the level takes over the gen component; otherwise
                // ManageGen(0) resets it.
                gameSystems.LevelManager.Level.LoadLevelGenLogic(MapManager.MacroMap.gen);
            }
            else if (MapManager.MacroMap.gen != null)
            {
                MapManager.MacroMap.gen.ManageGen(0); // Return back
            }

            // May be null, so the outliner unload uses ?. and the remaining steps sit behind the
            // null check.
            BELLENO.MapData.CombinedMapManager CombineMap = GameManager.Instance.CombinedGameSystems.CombinedMapData;

            CombineMap?.UnloadOutliner();

            if (CombineMap != null)
            {
                if (CombineMap.IsOutlinerHash)
                {
                    CombineMap.RefreshOuterSearch();
                }

                MapManager.MacroMap.SetMapOwner(0);

                // The current map is unloaded only when the level manager reports the level as
                // known.
                if (GameManager.Instance.CombinedGameSystems.LevelManager.LevelKnown)
                {
                    CombineMap.UnloadCurrentMap();
                }
            }

            // Hack which just sets the skybox to an empty image since skybox does not get reset
            // This should help with the issue of the skybox not resetting correctly while reducing level loading times
            RenderSettings.ambientLight = Color.white * 10;
            Shader.SetGlobalTexture("_GlobalSkyColour", null);
            Shader.SetGlobalTexture("SkyIBL", null);

            MapManager.OnHashLevelLeave();

            // Cleared last, after every teardown step has completed.
            MetamapSceneLoaded = false;

        }
        /// <summary>
        /// Adapts the pause menu event to the overload with no parameters.
        /// </summary>
        private void RequestTransitionToMetagameMapFromLevel(PauseMenu.RequestOpenMetagameMapEvent e)
        {
            RequestTransitionToMetagameMapFromLevel();
        }

        /// <summary>
        /// Blocks the pause toggle first. Multiplayer confirms with ButtonPresses.First. When the
        /// prompt exists, automatic saves save and then transition with 0. Manual saves show the
        /// prompt with the second button highlighted.
        /// </summary>
        private void RequestTransitionToMetagameMapFromLevel()
        {
            gameSystems.PauseMenu.IsToggleBlocked = true;

            if (options.Play2GetherSession.HasValue)
            {
                TransitionToMetagameMapFromLevel((int)PopUpRegularBase.ButtonPresses.First);
            }
            else if (GType.TryFind("PromptOpenMetagameMapOnPause").TryGetValue(out GPrompt gPrompt))
            {
                GPrompt.ResponseEvent responseEvent = TransitionToMetagameMapFromLevel;

                if (gameSystems.SaveSystem.IsSaveAutomatic)
                {
                    SaveLevelBeforeTransitionToMetamapPrompt();

                    TransitionToMetagameMapFromLevel(0);
                }
                else
                {
                    var data = new PopUpInteractionCheckpointRegularData()
                    {
                        highlighted = (int)PopUpRegularBase.ButtonPresses.Second,
                        first = (int)PopUpRegularBase.ButtonPresses.First,
                        second = (int)PopUpRegularBase.ButtonPresses.Second
                    };

                    PushPromptToUIDialogsSystem(gPrompt, data, responseEvent);
                }
            }
        }

        private void SaveLevelBeforeTransitionToMetamapPrompt()
        {
            // Subscribed before saving so that the automatic save completion handler receives this
            // save's result.
            userProfile.OnSaveComplete += gameSystems.SaveSystem.IntermediateLevelAutomaticSaveComplete;

            SaveGameProgress();
        }

        /// <summary>
        /// Clears all dialogs. Response 0 resumes and loads the map once the pause menu has hidden,
        /// and returns true. Any other response unblocks the pause toggle and returns false.
        /// </summary>
        private bool TransitionToMetagameMapFromLevel(int response)
        {
            gameSystems.UIDialogsSystem.RemoveAllDialogsImmediately();

            if (response == 0)
            {
                gameSystems.PauseMenu.RemoveMenuAndResume();
                gameSystems.PauseMenu.OnHidden.AddListener(LoadMapFromLevel);
                return true;
            }
            else
            {
                gameSystems.PauseMenu.IsToggleBlocked = false;
                return false;
            }
        }

        /// <summary>
        /// Hides HUD notifications and actors right away. With requireMetamapLoad it optionally
        /// covers the screen, unloads any stale map scene unless it came from a level, adds the
        /// scene if it is missing, and reinitialises. Without it the method only reopens the
        /// existing map.
        /// </summary>
        private IEnumerator TransitionToMetagameMapCoroutine(bool requireLoadingScreen, bool requireMetamapLoad=false, bool loadFromLevel=false)
        {
            ToggleHUDNotificationDisplay(value: false, skipAnimation: true);

            gameSystems.HUDManager.SetActorsAlphaToZero();

            if(requireMetamapLoad)
            {
                if (requireLoadingScreen)
                {
                    gameSystems.Loading.CanHide = false;
                    yield return GameManager.Instance.CombinedGameSystems.Loading.ShowLoadingScreenAsync();
                }

                if (!loadFromLevel)
                {
                    // If this method is being called from different game  mode and we still have a level loaded,
                    // this little check explicitly makes sure to flush and unload the scene before loading a new scene
                    if (SceneManager.GetSceneByName(MetagameMapSceneName).IsValid())
                    {
                        yield return UnloadMetagameMap();
                    }
                }

                // Checked again because the unload above may or may not have run; the scene is
                // loaded only when it is absent.
                if (!SceneManager.GetSceneByName(MetagameMapSceneName).IsValid())
                {
                    yield return gameSystems.AddressableAssetSystem.LoadLevel(MetagameMapSceneName, LoadSceneMode.Additive);
                }

                yield return InitialiseMetagameMap();

                // Cleared again after initialising, as in Load.
                _metagameConfig = null;
                _modsManagerConfig = null;

                if (requireLoadingScreen)
                {
                    yield return new WaitForSeconds(0.333f);  // Give the map a few frames to at least start loading before we pull the screen away

                    gameSystems.Loading.CanHide = true;
                    yield return gameSystems.Loading.HideLoadingScreenAsync();
                }

                OnMetamapLoaded?.Invoke();
            }
            else
            {
                yield return MetagameMap.OpenMap();
            }
        }

        /// <summary>
        /// These lifecycle overrides only forward to the base class.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();
        }

        public override void OnLateUpdate()
        {
            base.OnLateUpdate();
        }

        public override void OnFixedUpdate()
        {
            base.OnFixedUpdate();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnRender()
        {
            base.OnRender();
        }

        public override void SetSuperPaused(bool paused)
        {
            base.SetSuperPaused(paused);
        }

        /// <summary>
        /// The career mode reports that both online features and leaderboards are enabled.
        /// </summary>
        public override bool IsOnlineEnabled => true;
        public override bool IsLeaderboardsEnabled => true;
    }
}
