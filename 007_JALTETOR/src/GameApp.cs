using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CalviZa;
using I2.Loc;
using MessagePack;
using JALTETOR;
using JALTETOR.GameLevelEditor;
using JALTETOR.Save;
using JALTETOR.UI;
using BELLENO;
using BELLENO.Core;
using static BELLENO.Core.Platform;
using BELLENO.Core.Rendering;
using BELLENO.Core.Utils;
using BELLENO.Game;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Rendering.Universal;
using UnityConsole;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;
using System.Linq;

namespace JALTETOR
{
    public partial class GameApp : App
    {
        private static ProfilerMarker _MessageQueue_Update_Marker;
        private static ProfilerMarker _Platform_Update_Marker;
        private static ProfilerMarker _InputDeviceFilterManager_Update_Marker;
        private static ProfilerMarker _AudioManager_Update_Marker;
        private static ProfilerMarker _OutOfLevelMusicManager_Update_Marker;
        private static ProfilerMarker _LightingManager_Update_Marker;
        private static ProfilerMarker _CharacterMeshCombiner_Update_Marker;
        private static ProfilerMarker _OnlineManager_Update_Marker;
        private static ProfilerMarker _Callbacks_Update_Marker;
        private static ProfilerMarker _AudioMixerManager_SetVolumeMultiplyer_Marker;

        [SerializeField]
        private GameAppConfig _config;
        [SerializeField]
        private TMPro.TMP_Text _textWatermark;
        [SerializeField]
        private PlayerInput _playerInput;

        private UserProfile _userProfile;
        private BiDictionary<int, object> _assetIdMapping;
        private SaveSystem _saveSystem;

        // Environment
        public static new GameApp Instance => App.Instance as GameApp;

        public InputActions InputActions { get; private set; }
        public bool IsHUDControlActive { get; private set; }
        public Camera DummyCamera { get; private set; }
        public MusicManager MusicManager { get; private set; }
        public OutOfLevelMusicManager OutOfLevelMusicManager { get; private set; }
        public PlatformActionImageConfig PlatformActionImageConfig => _config != null ? _config.PlatformActionImageConfig : null;
        public ActivitySelectionConfig ActivitySelectionConfig => ConfigManager.GetConfig<ActivitySelectionConfig>();
        public GlobalVisualisationConfig GlobalVisualisationConfig => ConfigManager.GetConfig<GlobalVisualisationConfig>();
        public GameAppConfig Config => _config;
        public UIConfig UIConfig => ConfigManager.GetConfig<UIConfig>();
        public UISpriteConfig UISpriteConfig => ConfigManager.GetConfig<UISpriteConfig>();
        public UIRootCanvases UIRootCanvases => _uiScaleManager;
        public LevelEditorConfig LevelEditorConfig => ConfigManager.GetConfig<LevelEditorConfig>();
        public CharacterModuleConfig CharacterModuleConfig { get; private set; }
        public CharacterAppearanceConfig CharacterAppearanceConfig => ConfigManager.GetConfig<CharacterAppearanceConfig>();
        public CharacterMeshCombiner CharacterMeshCombiner => _characterMeshCombiner;
        public LightingManager LightingManager => _lightingManager;
        public MetagameScenesManager MetagameScenesManager => _metagameScenesManager;
        public MipmapVisualisationManager MipmapVisualisationManager => _mipmapVisualisationManager;
        public BiDictionary<int, object> AssetIdMapping => _assetIdMapping;
        public SaveSystem SaveSystem => _saveSystem;
        public UserProfile UserProfile => _userProfile;
        public MessageQueuePopup MessageQueue { get; private set; }
        public UnlockablesManager UnlockablesManager { get; private set; }
        public ConsumableRewardsManager ConsumableRewardsManager { get; private set; }
        public CommunityUnlockablesManager CommunityUnlockablesManager { get; private set; }
        public OnlineManager OnlineManager { get; private set; }
        public NewsManager NewsManager { get; private set; }
        public SeasonalContentManager SeasonalContentManager { get; private set; }
        public OnlineMetadataHandler OnlineMetadataHandler { get; private set; }
        public LocalisedInputActions LocalisedInputActions { get; private set; }

        public override bool IsGameEditorActive => LevelEditorConfig.LevelEditorActive;

        private CharacterMeshCombiner _characterMeshCombiner;
        private LightingManager _lightingManager;
        private MipmapVisualisationManager _mipmapVisualisationManager;
        private MetagameScenesManager _metagameScenesManager;
        private UIRootCanvases _uiScaleManager;
        private List<InputActionMap> _activeMaps;
        private LevelMixerManager _levelMixerManager;

        private System.Action _postSaveAction;
        private MessagePopup _inputDeviceDisabledMessage;
        private MessagePopup _networkErrorMessage;
        private MessagePopup _networkConnectingMessage;
        private bool _altHeld = false;

        public System.Action OnUpdate;

        private static List<RemixChallengeConfigDatabase> _additionalRemixConfigDatabases;

        #region Debug Display
        private bool _displayDebugVars;
        private bool _displayDebugOnline;
        private bool _displayConsoleCommands;
        private bool _displayAINodesList;
        private bool _displayFloorAreas;
        private bool _displayDebugLevelInfo;

        private Keyboard _keyboard;
        public int TimeOffset { get; private set; }
        #endregion

        private bool _showMissingTranslations;
        private bool _showDebugLocKeys;
        private bool _showMissingTranslationsTextBorders;
        private DebugLocTextMode _showMissingTranslationsMode;

        private enum DebugLocTextMode
        {
            None = 0,
            AllTextItems = 1,
            AllTranslatedItems = 2,
            ItemsMissingLocaliseComponent = 3,
            ItemsLocaliseTermNone = 4,
            ItemsNonNoneMissingTranslation = 5,
            ItemsMissingTranslation = 6,
            ItemsMissingTerm = 7,
        }

        static GameApp()
        {
            _MessageQueue_Update_Marker = new ProfilerMarker("GameApp.MessageQueue.Update");
            _Platform_Update_Marker = new ProfilerMarker("GameApp.Platform.Update");
            _InputDeviceFilterManager_Update_Marker = new ProfilerMarker("GameApp.InputDeviceFilterManager.Update");
            _AudioManager_Update_Marker = new ProfilerMarker("GameApp.AudioManager.Update");
            _OutOfLevelMusicManager_Update_Marker = new ProfilerMarker("GameApp.OutOfLevelMusicManager.Update");
            _LightingManager_Update_Marker = new ProfilerMarker("GameApp.LightingManager.Update");
            _CharacterMeshCombiner_Update_Marker = new ProfilerMarker("GameApp.CharacterMeshCombiner.Update");
            _OnlineManager_Update_Marker = new ProfilerMarker("GameApp.OnlineManager.Update");
            _Callbacks_Update_Marker = new ProfilerMarker("GameApp.Callbacks.Update");
            _AudioMixerManager_SetVolumeMultiplyer_Marker = new ProfilerMarker("GameApp.AudioMixerManager.SetVolumeMultiplyer");
        }

        private void Awake()
        {
            for (var i = 0; i < s_beforeStart.Count; i++) s_beforeStart[i]();

            DialogueLoggingController.JumpAndScriptBroad += OnEditingTextChanged;

            Initialise();
        }

        private void Initialise()
        {
            InitialiseApp(Config.AppConfig);
            World.SetActive(new World(Config.AudioManagerConfig));

            // Load system config
            ConfigManager.LoadDefaultSystemConfig();
            Logging.OptimiseConsoleForDebug();

            //Load users config
            _userProfile = new UserProfile();
            _saveSystem = ProfileUtility.InitialiseSaveSystem();
            _mipmapVisualisationManager = new MipmapVisualisationManager("Textures", "Materials");
            _lightingManager = new LightingManager();
            _characterMeshCombiner = new CharacterMeshCombiner();
            _metagameScenesManager = new MetagameScenesManager();
            _levelMixerManager = new LevelMixerManager();
            new IntroOutroManager();
            _uiScaleManager = UIRootCanvases.Create(Config.StaticPrefabConfig.UIScaleManagerPrefab);
            _activeMaps = new List<InputActionMap>();

            MessageQueue = MessageQueuePopup.Create();
            UnlockablesManager = new UnlockablesManager();
            ConsumableRewardsManager = new ConsumableRewardsManager();
            CommunityUnlockablesManager = new CommunityUnlockablesManager();
            OnlineManager = new OnlineManager(this);
            NewsManager = new NewsManager();
            SeasonalContentManager = new SeasonalContentManager();
            OnlineMetadataHandler = new OnlineMetadataHandler();
            LocalisedInputActions = LocalisedInputActions.CreateHandler();

            s_afterStart.Add(() =>
            {
                MusicManager = MusicManager.CreateMusicManagerObject("Music Manager", false);
                OutOfLevelMusicManager = OutOfLevelMusicManager.CreateOutOfLevelMusicManagerObject("Out Of Level Music Manager");
                OutOfLevelMusicManager.SetMusicTimelinePath("StartMenuTimeline");
                InputActionsDisable();
            });
            s_afterStart.Add(() => { InputActionsDisable(); });
            s_afterStart.Add(() => { s_appSplashConfig.Show(() => { InputActionsEnableActive(); }); });

            s_afterStart.Add(() =>
            {
                Steam.Deinitialize();

                // Override online component managers
                Platform.Instance.Initialise(Config.DLCConfigs);
                Platform.Instance.SetupAchievements(Config.AppConfig.AchievementConfig?.Achievements);
                DLCManager.Instance = new SteamDLCManager();

                StorageHandler.RegisterOverride(new SteamworksStorage());

                AccessTools.Initialize();

                UnlockablesManager.Init();
            });
        }

        private IEnumerator ShowLoadingScreen()
        {
            yield return null;
        }

        protected override IEnumerator LoadLoadingScreen()
        {
            yield return LoadAssetTask<GameObject>(this.Config.LoadingScreenRef, PassLoadingScreen);
        }

        public override void PassLoadingScreen(ref AsyncOperationHandle<GameObject> assetRef, GameObject loadingScreen)
        {
            s_appSplashConfig = loadingScreen.GetComponentInChildren<AppSplashConfig>();
            base.PassLoadingScreen(ref assetRef, loadingScreen.GetComponentInChildren<AppSplashConfig>().gameObject);
        }

        private void OnPackageInstalled(BELLENO.Core.DLCName dlcName)
        {

        }

        private void InitialiseUserProfile()
        {
            UserSettingsStateData.ProfileLoadFinished(_userProfile = _saveSystem.LoadUserProfile());
        }

        public void SaveUserProfile()
        {
            _saveSystem.SaveUserProfile(_userProfile);
        }

        private void InitialisePreferences()
        {
            _localPreferences ??= LocalPreferences.LoadOrCreateNew();
            LanguageUtility.AddLanguageSources();
            LanguageUtility.SetDisplayLanguage(_userProfile.DisplayLanguage);
            LanguageUtility.SetAudioLanguage(_userProfile.AudioLanguage);

            QualitySettings.vSyncCount = 0;

            LocalisedInputActions.SetupOptions();
            LocalisedInputActions.ApplyActionBindings();

            _userProfile.ApplyPreferences();
        }

        public void InitialiseInputs()
        {
            if (InputActions != null)
            {
                if (inActionMapsEnabled)
                    InputActions.Disable();
                InputActions.Dispose();
                InputActions = null;
            }

            InputActions = new InputActions();
            BELLENOInput.sActionHandles = InputActions;
            _playerInput.actions = InputActions.asset;
            InputActions.GlobalCombat.SetCallbacks(InputDevicesManager.inOutOfFocusActions);
            InputActions.GlobalUIToggles.SetCallbacks(InputDevicesManager.inOutOfFocusActions);

            if (text != null)
                text.SetActive(InputActions.Debug.enabled);
        }

        public void QuickLoad()
        {
            if (MessageQueuePopup.IsPopupOpen())
                if (MessageQueuePopup.CurrentMessageQueue.HasVisibleMessages())
                {
                    SoundEffectBase.PlayNewGlobal(MessageQueuePopup.SoundEffectHideMessage);
                    MessageQueuePopup.CurrentMessageQueue.HideAllMessage();
                    return;
                }

            LoadLevelMetadata levelMetadata = default;
            LevelConfig levelConfig = default;
            CheckpointMetadata checkpointMetadata = default;
            SaveFileHeader latestSave = default;
            LoadGameSave loadGameSave = null;
            GameState.AutoSave.TryGetCurrentSave(out loadGameSave);

            if (loadGameSave == null)
            {
                GameApp.Instance.SaveSystem.GetLatestSaveLevel(out levelConfig, out levelMetadata, out latestSave, out _,
                    out checkpointMetadata, includeSkipLevelSaves: false);
            }

            StartCoroutine(QuickLoadRoutine(loadGameSave != null ? loadGameSave.SaveFile : latestSave, levelConfig));
        }

        protected IEnumerator QuickLoadRoutine(SaveFileHeader saveFile, LevelConfig levelConfig)
        {
            var asyncOperation = SceneManager.LoadSceneAsync("GameApp_Level");
            asyncOperation.allowSceneActivation = false;

            while (!asyncOperation.isDone)
            {
                if (asyncOperation.progress >= 0.9f)
                {
                    asyncOperation.allowSceneActivation = true;
                }

                yield return null;
            }

            SetGameMode(new LevelGameModeConfig());
            GameUtils.SetupNewLevel(saveFile, levelConfig);
            SetRichPresence_InLevel(levelConfig);
            PauseMenuScreen.Open();
            MessageQueue.PurgeMessageQueueOfData();
        }

        public override void OnGameModeLoadFailure()
        {
            SetGameMode(new FrontEndGameModeConfig());
        }

        protected override void OnPostLogin()
        {
        }

        private static void InitialiseLocalisation()
        {
        }

        public IEnumerator PreloadConfig(CharacterMeshCombinerConfig characterMeshCombinerConfig,
            CharacterModuleConfig characterModuleConfig)
        {
            _config = ConfigManager.GetConfig<GameAppConfig>();
            if (characterMeshCombinerConfig != null) _characterMeshCombiner.Initialise(characterMeshCombinerConfig);
            if (characterModuleConfig != null) CharacterModuleConfig = characterModuleConfig;
            GameAudioManager.Instance.ApplyAudioMixerConfig(ConfigManager.GetConfig<LevelMixerManagerConfig>());
            InitialiseUserProfile();
            InitialisePreferences();
            _inputChangeUI = new InputDevicesChangeObserver();
            DebugWindowManager.SetupWindows();

            FrontEnd.Setup();
            yield return null;

            FrontEnd.RepopulateNestedMenuScreen();
            LevelProgressData.Initialise();
            Steam.Initialize();
            HandleForFileReadWrite.SetDefaultPath(GameAppConfig.SaveGameSubDirectory);
            ModIOIntegration.GetAllMods(0);
            OnlineManager.Initialise();
            if (_mipmapVisualisationManager != null) _mipmapVisualisationManager.InjectKeywords(Shader.globalKeywords);
            FrontEndGameModeConfig.Initialize();
        }

        public void Unload()
        {
            if (FrontEnd != null)
                FrontEnd.CleanUpCoroutine();

            OverrideConsoleImpl(new UnityConsoleImplementation());
            RegisterConsoleCommands();
            InitialiseInputs();

            _lightingManager.Initialise(Config.DefaultLightingConfig);
            EnableCameraControls(!UIFrontEnd.IsBlockingWorldInput());

            if (s_currentAppState.GetType() == typeof(BeginApplyReportingState))
            {
                GetApprunloop().Ready(ExitApprunloop);
                FrontEnd.NotifyDelayPopup();
            }
            else
            {
                FrontEnd.ExitCBG();
                Config.DLCLoadingDevModeConfig.DLCLoadingText.text = "Loading...";
                s_frontEndState.PlayDLCAnim();
                GetApprunloop().Ready(GlobalFrontEndLoader.RefreshDLCCoroutine);

                s_currentAppState = s_frontEndState;
            }

            MessageQueue.Clear();
        }

        protected override void Update()
        {
            using (_Platform_Update_Marker.Auto())
            {
                if (updateSteam) Steam.Update();
                ApprunloopUtils.MainThreadActionQueue.Update();
            }
            base.Update();
            ApplyInputCommands();

            using (_MessageQueue_Update_Marker.Auto())
            {
                MessageQueue.OnUpdate();
            }

            using (_InputDeviceFilterManager_Update_Marker.Auto())
            {
                if (InputDevicesManager.Current != null)
                {
                    InputDevicesManager.Current.Update();
                }
            }

            using (_AudioManager_Update_Marker.Auto())
            {
                GameAudioManager.Instance.Update();
            }

            using (_OutOfLevelMusicManager_Update_Marker.Auto())
            {
                if (OutOfLevelMusicManager.Instance != null)
                    OutOfLevelMusicManager.Instance.Update();

                if (MusicManager.Instance != null)
                    MusicManager.Instance.Update();
            }

            using (_LightingManager_Update_Marker.Auto())
            {
                if (_lightingManager != null)
                    _lightingManager.Update();

                if (shouldRunIntroOutroManager)
                {
                    if (IntroOutroManager.Instance != null)
                        IntroOutroManager.Instance.Update();
                    else
                        shouldRunIntroOutroManager = false;
                }
            }

            if (s_currentAppState.GetType() == typeof(MetaReportState))
            {
                using (_CharacterMeshCombiner_Update_Marker.Auto())
                {
                    if (GameApp.Instance.CharacterMeshCombiner != null)
                        GameApp.Instance.CharacterMeshCombiner.Update();
                }

                using (_CharacterMeshCombiner_Update_Marker.Auto())
                {
                    if (GameApp.Instance._saveSystem != null)
                        GameApp.Instance._saveSystem.Update();
                }
            }

            using (_OnlineManager_Update_Marker.Auto())
            {
            }

            using (_Callbacks_Update_Marker.Auto())
            {
                if (OnUpdate != null)
                {
                    OnUpdate();
                }

                for (var i = 0; i < s_levelUpdate.Count; i++) s_levelUpdate[i]();
            }
        }

        protected override void OnApplicationFocus(bool focus)
        {
            base.OnApplicationFocus(focus);
        }

        protected override void OnApplicationQuit()
        {
            // Need this on quitting, just clean everything up
            GameAudioManager.Instance.CleanUp();
            base.OnApplicationQuit();
        }

        #region Game state logic

        public void QuitToFrontend(bool promptSave, Action<int> selectionCallback = null)
        {
            IntroOutroManager.Instance.Done -= QuitToFrontend;

            if (promptSave)
            {
                PromptSaveProgress(SwitchGameModeToFrontEnd, false, selectionCallback);
            }
            else SwitchGameModeToFrontEnd();
        }

        public void ScheduleQuitToFrontend(bool promptSave, Action<int> selectionCallback = null)
        {
            QuitToFrontend(promptSave, selectionCallback);
        }
        #endregion

        private void PromptSaveProgress(Action postSaveAction, bool isQuitApplication, Action<int> selectionCallback = null)
        {
            _postSaveAction = postSaveAction;
            var message = new SaveGameMessageData(LocalisedStrings.s_saveBeforeExitPromptMessage, data =>
            {
                SaveMessageData messageData = (SaveMessageData)data;
                bool isSaveSelected = OnSaveProgressSelected(messageData._activity);

                if (isSaveSelected)
                    _postSaveAction = postSaveAction;

                selectionCallback?.Invoke(messageData._activity);

                // Saved or discarded: the action that waited for the answer runs once.
                if (isSaveSelected)
                {
                    System.Action postSave = _postSaveAction;
                    _postSaveAction = null;
                    postSave?.Invoke();
                }
            });
            UIType uiType = UIStatusData.GamePause.isActive ? UIType.MiniPauseMenu : UIType.MessageQueue;
            message.SetScreen(uiType);
            MessageQueue.ShowMessage(message);
        }

        private bool OnSaveProgressSelected(int option)
        {
            if (option == SaveMessageData.DISCARD_PROGRESS)
            {
                if (UIStatusData.GamePause.isActive)
                {
                    PauseMenuScreen.Unpause();
                }
                IntroOutroManager.Instance.Done -= QuitToFrontend;
                return true;
            }

            if (option == SaveMessageData.SAVE_PROGRESS)
            {
                LevelManager.Instance.QuickSave();
                return true;
            }

            // Cancel selected/escaped
            return false;
        }

        private void SwitchGameModeToFrontEnd()
        {
            EnableCameraControls(false);

            SetGameMode(new FrontEndGameModeConfig(ConfigManager.FrontEndConfig.StartupVariation));

            PasswordMenuScreen.CurrentPasswordIndex = 0;

            SeasonalContentManager.ApplySeason();
        }

        public void QuitGame()
        {
            if (s_currentAppState.GetType() == typeof(MetaReportState))
            {
                PromptSaveProgress(ShutDownGame, true);
            }
            else
            {
                ShutDownGame();
            }
        }

        private void ShutDownGame()
        {
            if (OutOfLevelMusicManager.Instance != null)
                OutOfLevelMusicManager.Instance.SetFinalLoadedMusic();

            UIStatusData.GlobalUIStatus.isQuittingGame = true;
            StartCoroutine(DelayThenTrigger(() => GameAudioManager.Instance.MusicObject._canDeactivate, () => GameApp.Quit()));
        }

        private IEnumerator DelayThenTrigger(Func<bool> predicate, Action callback)
        {
            while (predicate() == true)
            {
                yield return null;
            }

            callback();
        }

        #region Input system management

        public void ToggleCameraControls(bool bEnable)
        {
            InputActions.PauseCharacter.SetEnabled(bEnable);
        }
        #endregion

        public IEnumerator ShowLoadingScreenWithLevelData(LevelConfig levelConfig, bool isFadingInOutOfLevel)
        {
            yield return null;
        }

        protected override void StartOutOfLevelMusic()
        {
            MusicManager.SetState(MusicState.OutOfLevel);
        }

        private void InputActionsEnable()
        {
            if (inActionMapsEnabled == false)
            {
                _playerInput.ActivateInput();
                InputActions.Enable();
                inActionMapsEnabled = true;
            }
        }

        private void InputActionsDisable()
        {
            if (inActionMapsEnabled)
            {
                _playerInput.DeactivateInput();
                InputActions.Disable();
                inActionMapsEnabled = false;
            }
        }

        private void InputActionsEnableActive()
        {
            if (inActionMapsEnabled == false)
            {
                IEnumerable<InputActionMap> uiActionMaps = _playerInput.FindListOfActionMaps("UI*");
                List<InputActionMap> playerInputActionsToEnable = new List<InputActionMap>();
                foreach (InputActionMap uiActionMap in uiActionMaps)
                {
                    playerInputActionsToEnable.Add(uiActionMap);
                    _activeMaps.Add(uiActionMap);
                }

                playerInputActionsToEnable.Add(InputActions.Global.Get());
                playerInputActionsToEnable.Add(InputActions.GlobalUIToggles.Get());

                foreach (InputActionMap actionMap in _playerInput.actions.actionMaps)
                {
                    if (playerInputActionsToEnable.Contains(actionMap))
                    {
                        actionMap.Enable();
                    }
                }

                inActionMapsEnabled = true;
            }
        }

        private void InputActionsDisableActive()
        {
            if (inActionMapsEnabled || 1==1)
            {
                foreach (InputActionMap actionMap in _activeMaps)
                {
                    actionMap.Disable();
                }

                _activeMaps.Clear();

                inActionMapsEnabled = false;
            }
        }

        private void OnEditingTextChanged(bool editing)
        {
            InputActions.PauseCharacter.SetEnabled(!editing);
        }

        protected override void OnErrorReporterSuperPaused(bool superPaused)
        {
            GlobalFrontEndLoader.ResetFrontEnd();
        }

        protected override IEnumerator OnGameModeCreated(GameModeConfig gameModeConfig)
        {
            // Need to destroy the current session before loading a new one
            s_oldSession ??= s_currentSession;
            if (s_oldSession != null)
                NotifyDestroyed(s_oldSession.GameModeConfig);

            // Need to notify the new GameMode of newly created
            GameMode.NotifyCreated(gameModeConfig);

            yield break;
        }

        protected override IEnumerator OnGameModeDestroyed(GameModeConfig nextGameModeConfig)
        {
            s_oldSession = null;

            yield break;
        }

        protected override void LateUpdate()
        {
            OverlayUI.HandleUIHides();

            if (shouldRunIntroOutroManager && IntroOutroManager.Instance != null)
            {
                IntroOutroManager.Instance.LateUpdate();
            }

            s_currentSession?.MetaState.Update(null,null);

            var appSwitching = appStateAlreadySwitched;

            // When user changed, call the OnLoggedInAgain callback before firing ShowUserChangedMessage
            if (appSwitching.switched)
            {
                ShowUserChangedMessage();
                if (appStateAlreadySwitched.switched)
                {
                    if (appSwitching.newAppState != null) s_currentAppState = appSwitching.newAppState;
                    if (appSwitching.oldAppState != null) s_oldAppState = appSwitching.oldAppState;
                }
            }
        }

        protected override void ShowUserChangedMessage()
        {
            // We are quitting, so don't let popup appear.
            if (shutdown) return;

            var msg = Platform.Instance.GetUserChangedMessage(GetLastLoginSource());

            if (!msg.showMessage)
            {
                OnUserLoggedInAgain();
                return;
            }
        }

        private void OnUserLoggedInAgain()
        {
            appStateAlreadySwitched = Platform.Instance.OnUserLoggedInAgain();

            if (appStateAlreadySwitched.switched)
            {
                s_currentAppState = appStateAlreadySwitched.newAppState;
                s_oldAppState = appStateAlreadySwitched.oldAppState;
            }

            Analytics.OnRelevantLoginChange();

            if (_DEBUG_LOG_DOMM) DebugForensicsLog.LogDOMM("User logged in again", UnityEngine.StackTraceUtility.ExtractStackTrace());
        }

        private void RemoveLoginCallbacks()
        {
            Steam.OnLogin -= OnUserLoggedInAgain;
        }

        private void OnInputDeviceDisabled()
        {
            if (_inputDeviceDisabledMessage != null) return;

            ProfileData.Instance.LastInputPanelMessageDismissedResult = ProfileData.HasShownInputPanelMessageResult.Undefined;
            _inputDeviceDisabledMessage = ShowSimpleMessage("INPUT_PANEL_DISABLED_MESSAGE", () =>
            {
                _inputDeviceDisabledMessage = null;
                if (ProfileData.Instance.LastInputPanelMessageDismissedResult == ProfileData.HasShownInputPanelMessageResult.Undefined)
                    ProfileData.Instance.LastInputPanelMessageDismissedResult = ProfileData.HasShownInputPanelMessageResult.NoAnswerGiven;
            });
        }

        private void OnControllerTypeChanged(BELLENO.Core.PlatformUtils.ControllerType controllerType)
        {
            if (InputDevicesManager.Current != null)
            {
                switch (controllerType)
                {
                    case BELLENO.Core.PlatformUtils.ControllerType.Touch:
                        InputDevicesManager.Current.ForceCHI(false);
                        break;
                    case BELLENO.Core.PlatformUtils.ControllerType.None:
                        InputDevicesManager.Current.ForceCHI(false);
                        break;
                    default:
                        InputDevicesManager.Current.HandleMouseCHI();
                        break;
                }
            }
        }

        public void ShowNetworkErrorMessage()
        {
            if (_networkErrorMessage != null) return;

            var message = new MessageData(LocalisedStrings.s_networkOfflineErrorMessage);

            _networkErrorMessage = MessageQueue.ShowMessage(message, msg =>
            {
                DebugConsole.Log("Failed to login to online services.");
                _networkErrorMessage = null;
            });
        }

        public void ShowConnectingMessage()
        {
            if (_networkConnectingMessage != null) return;

            var message = new MessageData(LocalisedStrings.s_networkConnectingMessage);
            _networkConnectingMessage = MessageQueue.ShowMessage(message);

            GetApprunloop().Ready(connectTimeout, GetApprunloopConnectTimeout());
        }

        public void HideConnectingMessage()
        {
            if (_networkConnectingMessage == null) return;

            _networkConnectingMessage.ForceHide();
            _networkConnectingMessage = null;
        }

        protected override bool ProcessGameIntent(string intent)
        {
            bool processedIntent = false;

            return processedIntent;
        }

        private void ClearIntent(int option)
        {
            PlatformShared.intent = null;
        }

        public void SetRichPresence_InLevel(LevelConfig levelConfig)
        {
            Platform.Instance.SetRichPresence_InLevel(levelConfig, GetTargetCheckpointMetadata());
        }

        public void SetRichPresence_InMainMenu()
        {
            Platform.Instance.SetRichPresence_InMainMenu();
        }

        public void SetRichPresence_InCountyMap()
        {
            Platform.Instance.SetRichPresence_InCountyMap();
        }

        private void UpdateAltHeld()
        {
            // Track whether alt is currently held so that a fresh press can be told apart from a held key
            if (AltIsHeld())
            {
                if (_altHeld == false)
                {
                    _altHeld = true;
                }
            }
            else
            {
                if (_altHeld)
                {
                    _altHeld = false;
                }
            }
        }

        public static IEnumerator LoadDLCConfigs(MetagameConfig metagameConfig)
        {
            var session = s_currentSession;
            Assert.IsNotNull(session);

            foreach (var campaignConfigPair in session.Campaigns)
            {
                // Skip campaigns that are invalid or not selectable from the front end.
                if (!campaignConfigPair.Value.IsValid() || !campaignConfigPair.Value.SelectableFrontEnd()) continue;

                FrontEnd.StartDLCDebugLog(
                    string.Concat("campaign: ", campaignConfigPair.Key));

                foreach(var level in campaignConfigPair.Value.levelConfigs)
                yield return level.LoadAllRuntimeResources(FrontEnd.branchPaths, false);

                FrontEnd.StopDLCDebugLog();
                yield return null;
            }

            DebugLogConsole.AddErorr("Done loading all Resources through codepath on startup.");
        }

        public static void UnloadDLCConfigs(MetagameConfig metagameConfig)
        {
            var session = s_currentSession;
            Assert.IsNotNull(session);

            foreach (var campaignConfigPair in session.Campaigns)
            {
                // Skip campaigns that are invalid or not selectable from the front end.
                if (!campaignConfigPair.Value.IsValid() || !campaignConfigPair.Value.SelectableFrontEnd()) continue;

                foreach (var level in campaignConfigPair.Value.levelConfigs)
                    level.Unload();

                foreach (var remixData in campaignConfigPair.Value.remixData)
                    remixData.DLCUnload();

                DebugLogConsole.AddErorr(
                    $"DLC loading cycle: Start End {campaignConfigPair.Value.Resource} {campaignConfigPair.Value.name}");
            }
        }

        public static IEnumerator LoadDLCRemixConfigs(GameModeRemixConfig gameModeRemixConfig)
        {
            var campaignConfigPair = gameModeRemixConfig.RemixChallengeCampaignConfig;

            if (campaignConfigPair.Value.IsValid())
            {
                campaignConfigPair.Value.Remixes.GetMetagameLoader().OnRemixSetup(campaignConfigPair.Value.baseLandmarksDisabled);
            }
            else
            {
                DebugLogConsole.AddErorr("Expected Remix config is null.");
            }

            DLCManager.Instance.DebugDLCLogRuntimeAppend($"Done remixes");
            yield break;
        }

        #region Debug Commands

        private Keyboard keyboard => Keyboard.current;

        private void RegisterConsoleCommands()
        {
            RegisterCommand("blockinputs", (_1) =>
            {
                if (inActionMapsEnabled && !disableInputsNow)
                {
                    blockInputs = true;

                    if (InputActions.Debug.enabled)
                        text.SetActive(false);

                    return new ConsoleCommandResult("Disabled active inputs.");
                }

                return new ConsoleCommandResult("Did not Disable.", false);
            });

            RegisterCommand("toggleinputs", (_1) =>
            {
                if (inActionMapsEnabled) disableInputsNow = true;
                else enableInputsNow = true;

                if (InputActions.Debug.enabled)
                    text.SetActive(inActionMapsEnabled);

                return new ConsoleCommandResult("Toggled active inputs.");
            });

            RegisterCommand("fadetoblack", (_1) =>
            {
                s_appSplashConfig.Hide(() => appStateAlreadySwitched = Platform.Instance.ExitApplicationState());
                return new ConsoleCommandResult();
            });

            RegisterCommand("clearTempDir", (_1) =>
            {
                HandleForFileReadWrite.ClearTempDirectory();
                return new ConsoleCommandResult($"Cleared temp dir {HandleForFileReadWrite.tempDirectory}.");
            });


            RegisterCommand("showWatermark", (_1) =>
            {
                _textWatermark.gameObject.SetActive(true);
                _textWatermark.text = _1.Join();
                return new ConsoleCommandResult("Showing watermark.");
            });

            RegisterCommand("hideWatermark", (_1) =>
            {
                _textWatermark.gameObject.SetActive(false);
                return new ConsoleCommandResult("Hiding watermark.");
            });

            foreach (var (name, command) in DebugCommands())
                RegisterCommand(name, command);

            // Config dump should adhere to same rules as InitialiseConfigLoggingForDebug()
#if CONFIG_DUMP_ENABLED
            RegisterCommand("dumpconfigs", (_1) =>
            {
                ConfigManager.DumpAllConfigs();
                return new ConsoleCommandResult();
            });
#endif
        }

        private void UnregisterConsoleCommands()
        {
            foreach (string name in _consoleCommands)
                UnityConsoleProcessor.UnregisterCommand(name);
            _consoleCommands.Clear();
        }

        private static ConsoleCommandResult Debug_SetLanguage(string[] args)
        {
            const string usage = "Usage: debug_setLanguage <language> (e.g en_GB)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            const StringComparison ordinalComparisonType = StringComparison.Ordinal;
            var matchingLanguage = ProfileData.ColaLanguageData.FirstOrDefault(
                language => language.language.Equals(args[0], ordinalComparisonType));
            if (matchingLanguage != null)
            {
                LocalizationManager.CurrentLanguage = LocalizationManager.GetTranslatedLanguageName(args[0]);
                Instance._userProfile.DisplayLanguage = args[0];
                Instance.SaveUserProfile();
                UIPreferences.GetWindow("Subtitles")?.transform
                    .GetChildComponentByName<Localize>("OptionValue")?.OnLocalize(true);
                return new ConsoleCommandResult($"Display language set to {args[0]}");
            }

            return new ConsoleCommandResult($"Display language {args[0]} does not exist.\n{usage}", false);
        }

        private static ConsoleCommandResult Debug_SetAudioLanguage(string[] args)
        {
            const string usage = "Usage: debug_setAudioLanguage <language> (e.g en_GB)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            const StringComparison ordinalComparisonType = StringComparison.Ordinal;
            var matchingLanguage = ProfileData.ColaLanguageData.FirstOrDefault(
                language => language.language.Equals(args[0], ordinalComparisonType));
            if (matchingLanguage != null)
            {
                LanguageUtility.SetAudioLanguage(args[0]);
                Instance._userProfile.AudioLanguage = args[0];
                Instance.SaveUserProfile();
                UIPreferences.GetWindow("Audio Subtitles")?.transform
                    .GetChildComponentByName<Localize>("OptionValue")?.OnLocalize(true);
                return new ConsoleCommandResult($"Audio language set to {args[0]}");
            }

            return new ConsoleCommandResult($"Audio language {args[0]} does not exist.\n{usage}", false);
        }

        private static ConsoleCommandResult Debug_SetWorkerCount(params string[] args)
        {
            const string usage = "Usage: debug_setWorkerCount <number> (0+)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (int.TryParse(args[0], out var num))
            {
                if (num > 0)
                {
                    UnityEngine.Physics2D.SetThreadingMode(UnityEngine.PhysicsThreadingMode.MultiThreaded);
                }
            }

            return new ConsoleCommandResult(usage, false);
        }

        private static ConsoleCommandResult Debug_SetPlatformPerf(params string[] args)
        {
            const string usage = "Usage: debug_setPlatformPerf <high/low>";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (string.Compare(args[0], "high", ignoreCase: true) == 0)
            {
                Platform.Instance.SetPerformanceMode(DeviceProfile.MainScreenResolution, PerformanceMode.High);
                return new ConsoleCommandResult("Performance mode set to high.");
            }

            if (string.Compare(args[0], "medium", ignoreCase: true) == 0 || string.Compare(args[0], "mid", ignoreCase: true) == 0)
            {
                Platform.Instance.SetPerformanceMode(DeviceProfile.MainScreenResolution, PerformanceMode.Mid);
                return new ConsoleCommandResult("Performance mode set to medium.");
            }

            if (string.Compare(args[0], "low", ignoreCase: true) == 0)
            {
                Platform.Instance.SetPerformanceMode(DeviceProfile.MainScreenResolution, PerformanceMode.Low);
                return new ConsoleCommandResult("Performance mode set to low.");
            }

            return new ConsoleCommandResult(usage, false);
        }

        private ConsoleCommandResult Debug_UnlockDLC(params string[] args)
        {
            const string usage = "Usage: debug_UnlockDLC <campaign>";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            switch (args[0])
            {
                case "wk":
                case "wellsnkeys":
                case "Wells&Keys":
                    InputActions.DLC.WellsNKeys.RemoveBinding(InputBinding.MaskByGroup("Disabled_WnK"));
                    UnlockableConsumable.Unlock("DLC Unlocks", "Wk");
                    UnlockablesManager.AddUnlockState("Wk1", "Wells&Keys");
                    break;
                case "Thar":
                case "Cracae":
                    InputActions.DLC.Thar.RemoveBinding(InputBinding.MaskByGroup("Disabled_Tha"));
                    UnlockableConsumable.Unlock("DLC Unlocks", "tha");
                    break;
                default:
                    return new ConsoleCommandResult(usage, false);
            }

            DLCManager.Instance.SetDebugDLCAvailable(args[0]);

            return new ConsoleCommandResult($"Make DLC available {args[0]}");
        }

        private ConsoleCommandResult Debug_UnlockDLCs(params string[] args)
        {
            UserProfile? userProfile = SaveSystem.LoadUserProfile(overrideNotFoundWithDefault: false);
            if (userProfile == null)
                return new ConsoleCommandResult("Failed to locate users profile.");

            userProfile.DLCUnlocked = DLCManager.Instance.GetHashInstalledPackages();
            return Debug_SetDLCUnavailable(args);
        }

        private ConsoleCommandResult Debug_SetDLCAvailable(params string[] args)
        {
            DLCManager.Instance.SetDebugDLCAvailable(DLCName.Base);
            return new ConsoleCommandResult("Make DLC available ONLY Vanilla");
        }

        private ConsoleCommandResult Debug_SetDLCUnavailable(params string[] args)
        {
            const string usage = "Usage: debug_setDLCUnavailable <campaign>";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            DLCManager.Instance.SetDebugDLCUnavailable(args[0]);
            return new ConsoleCommandResult($"Unavailable {args[0]}");
        }

        private ConsoleCommandResult Debug_SetDLCsAvailable(params string[] args)
        {
            DLCManager.Instance.SetDebugDLCsAvailable();
            return new ConsoleCommandResult("Made all DLCs available");
        }

        private ConsoleCommandResult Debug_SetDLCsUnavailable(params string[] args)
        {
            DLCManager.Instance.SetDebugDLCsUnavailable();
            return new ConsoleCommandResult($"Unavailable the vanilla campaign");
        }

        private void Debug_QuitToMenuDontSave()
        {
            QuitToFrontend(false);
        }

        private ConsoleCommandResult Debug_SetResolutionWindowed(string[] args)
        {
            if (TryParseConsoleCommandBool(args, 0, "Usage: debug_setResolutionWindowed <false:true>", out var error, out var useVSync))
            {
                useVSync = false;
                Steam.Display.SetFullscreenResolution(Steam.Display.NativeDisplayResolution);
                Steam.Display.SetWindowedResolution(Steam.Display.NativeDisplayResolution, fullscreen: false, useVSync: false);
                _userProfile.DisplayMode = FullScreenMode.Windowed;
                SaveUserProfile();

                return new ConsoleCommandResult($"ResolutionMode changed to Windowed");
            }

            return error;
        }

        private ConsoleCommandResult Debug_SetResolutionFullScreen(string[] args)
        {
            if (TryParseConsoleCommandBool(args, 0, "Usage: debug_setResolutionFullScreen <false/true>", out var error, out var useVSync))
            {
                useVSync = false;
                Steam.Display.SetWindowedResolution(Steam.Display.NativeDisplayResolution);
                Steam.Display.SetFullscreenResolution(Steam.Display.NativeDisplayResolution, vsync: useVSync);
                _userProfile.DisplayMode = FullScreenMode.FullScreenWindow;
                SaveUserProfile();

                return new ConsoleCommandResult($"ResolutionMode changed to FullScreen");
            }

            return error;
        }

        private ConsoleCommandResult Debug_SetMusicVolume(string[] args)
        {
            const string usage = "Usage: debug_setMusicVolume <number> (0.00-1.00)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (float.TryParse(args[0], out var newValue))
            {
                _userProfile.OptionMusic = newValue;

                GameAudioManager.Instance.ApplyVolumeSettings(_userProfile);
                SaveUserProfile();

                return new ConsoleCommandResult($"Music volume set to {args[0]}");
            }

            return new ConsoleCommandResult(usage, false);
        }

        private ConsoleCommandResult Debug_SetTannoyVolume(string[] args)
        {
            const string usage = "Usage: debug_setTannoyVolume <number> (0.00-1.00)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (float.TryParse(args[0], out var newValue))
            {
                _userProfile.OptionTannoy = newValue;

                GameAudioManager.Instance.ApplyVolumeSettings(_userProfile);
                SaveUserProfile();

                return new ConsoleCommandResult($"Tannoy volume set to {args[0]}");
            }

            return new ConsoleCommandResult(usage, false);
        }

        private ConsoleCommandResult Debug_SetRadioVolume(string[] args)
        {
            const string usage = "Usage: debug_setRadioVolume <number> (0.00-1.00)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (float.TryParse(args[0], out var newValue))
            {
                _userProfile.OptionRadio = newValue;

                GameAudioManager.Instance.ApplyVolumeSettings(_userProfile);
                SaveUserProfile();

                return new ConsoleCommandResult($"Radio volume set to {args[0]}");
            }

            return new ConsoleCommandResult(usage, false);
        }

        private ConsoleCommandResult Debug_SetSFXVolume(string[] args)
        {
            const string usage = "Usage: debug_setSFXVolume <number> (0.00-1.00)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (float.TryParse(args[0], out var newValue))
            {
                _userProfile.OptionSfx = newValue;

                GameAudioManager.Instance.ApplyVolumeSettings(_userProfile);
                SaveUserProfile();

                return new ConsoleCommandResult($"SFX volume set to {args[0]}");
            }

            return new ConsoleCommandResult(usage, false);
        }

        private void Debug_ForceAA_Off()
        {
            ProfileData.Preferences.Option_AntiAliasingMode = AAMode.Off;
            ProfileData.Instance.ApplyPreferences();
            SaveUserProfile();
        }

        private void Debug_ForceAA_SMAA()
        {
            ProfileData.Preferences.Option_AntiAliasingMode = AAMode.SMAA;
            ProfileData.Instance.ApplyPreferences();
            SaveUserProfile();
        }

        private void Debug_ForceAA_FXAA()
        {
            ProfileData.Preferences.Option_AntiAliasingMode = AAMode.FXAA;
            ProfileData.Instance.ApplyPreferences();
            SaveUserProfile();
        }

        private void Debug_ForceVSyncOff()
        {
            ProfileData.Preferences.Option_VSync = false;
            ProfileData.Instance.ApplyPreferences();
            SaveUserProfile();
        }

        private void Debug_ForceVSyncOn()
        {
            ProfileData.Preferences.Option_VSync = true;
            ProfileData.Instance.ApplyPreferences();
            SaveUserProfile();
        }

        private ConsoleCommandResult Debug_SetGlobalLODBias(string[] args)
        {
            const string usage = "Usage: debug_setGlobalLODBias <number> (0.00-5.00)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (float.TryParse(args[0], out var newValue))
            {
                QualitySettings.lodBias = newValue;

                return new ConsoleCommandResult(
                    $"QualitySettings.lodBias set to {args[0]}. Value across performance settings will be incorrect. Restart game to apply.");
            }

            return new ConsoleCommandResult(usage, false);
        }

        /// <summary>
        /// Command to show LocaliseText Component texts that are missing translations. Texts that have no translations found will have their text replaced with a random lorem ipsum.
        /// </summary>
        private ConsoleCommandResult Debug_ShowMissingTranslations(params string[] args)
        {
            const string usage = "Usage: debug_showMissingTranslations <bool> (on/off)";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult($"Missing translations enabled = {_showMissingTranslations}");
            }

            if (ConsoleUtility.TryParseBool(args[0], out var value))
            {
                _showMissingTranslations = value;

                if (value)
                {
                    EnsureShowMissingTranslationsEnabled();
                }
                else
                {
                    EnsureShowMissingTranslationsDisabled();
                }

                return new ConsoleCommandResult($"Missing translations set to {(value ? "on" : "off")}");
            }

            return new ConsoleCommandResult(usage, false);
        }

        /// <summary>
        /// Applies logic to ensure that missing Localisation translations display with lorem ipsum instead.
        /// </summary>
        private void EnsureShowMissingTranslationsEnabled()
        {
            LocalizationManager.MissingTranslationAction -= MissingTranslationAction;
            LocalizationManager.MissingTranslationAction += MissingTranslationAction;
            DebugLocText_Update();
        }

        /// <summary>
        /// Applies logic to ensure that missing Localisation translations do not display lorem ipsum.
        /// </summary>
        private void EnsureShowMissingTranslationsDisabled()
        {
            LocalizationManager.MissingTranslationAction -= MissingTranslationAction;
            DebugLocText_Update();
        }

        /// <summary>
        /// Command that silences showing any LocaliseText texts that are missing translations. If any LocaliseText texts have previously had their text replaced, the text replacement is reversed.
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_None(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.None;
            _showMissingTranslations = false;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to None.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts. The LocaliseText texts are not guaranteed to be in their original state.
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_AllTextItems(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.AllTextItems;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to All Text Items.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts that have a localisation object which has a localised translation (assuming localisation object is valid).
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_AllTranslatedItems(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.AllTranslatedItems;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to All Translated Items.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts that are missing a localisation role relative to their LocaliseComponent.Localise() function.
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_ItemsMissingLocaliseComponent(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.ItemsMissingLocaliseComponent;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to Items Missing Localise Component.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts with text keys/references and not updated actual text.
        /// </summary>
        private ConsoleCommandResult DebugLocText_ToggleShowLocKeys(params string[] args)
        {
            _showDebugLocKeys = !_showDebugLocKeys;
            DebugLocText_Update();
            return new ConsoleCommandResult($"DebugLocText show Loc Keys set to {_showDebugLocKeys}.");
        }


        /// <summary>
        /// Command that shows all LocaliseText texts that have a localisation object, but the localisation reference is "None".
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_ItemsLocaliseTermNone(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.ItemsLocaliseTermNone;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to Items LocaliseTerm None.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts that use a portal reference with no valid suffix.
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_ItemsMissingTerm(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.ItemsMissingTerm;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to Items Missing Term.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts that have valid text key references, but the localise texts are still the default text placeholders.
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_ItemsMissingTranslation(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.ItemsMissingTranslation;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to Items Missing Translation.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts that have valid text key references and valid translations, but the localise texts are still the default text placeholders.
        /// </summary>
        private ConsoleCommandResult DebugLocText_SetMode_ItemsNonNoneMissingTranslation(params string[] args)
        {
            _showMissingTranslationsMode = DebugLocTextMode.ItemsNonNoneMissingTranslation;
            EnsureShowMissingTranslationsDisabled();
            return new ConsoleCommandResult("DebugLocText mode set to Items Non None Missing Translation.");
        }

        /// <summary>
        /// Command that shows all LocaliseText texts with their border toggled.
        /// </summary>
        private ConsoleCommandResult DebugLocText_ToggleShowBorders(params string[] args)
        {
            _showMissingTranslationsTextBorders = !_showMissingTranslationsTextBorders;
            DebugLocText_Update();
            return new ConsoleCommandResult($"DebugLocText show borders mode set to {_showMissingTranslationsTextBorders}.");
        }

        /// <summary>
        /// Command that sets how much to adjust game clock DateTime.Now by, to capture and test Daily Rituals in game client.
        /// </summary>
        private ConsoleCommandResult Debug_SetTimeOffset(params string[] args)
        {
            const string usage =
                "Usage: debug_SetTimeOffset <int> (in seconds) or 'debug_SetTimeOffset clear' to clear.";

            if (args.Length < 1)
            {
                return new ConsoleCommandResult(usage, false);
            }

            if (int.TryParse(args[0], out var newValue))
            {
                TimeOffset = newValue;

                return new ConsoleCommandResult(
                    $"TimeOffset set to {args[0]}.");
            }

            if ("clear".Equals(args[0]))
            {
                TimeOffset = 0;

                return new ConsoleCommandResult(
                    $"TimeOffset set to {args[0]}.");
            }

            return new ConsoleCommandResult(usage, false);
        }

        private void ShowDebugLocKeys()
        {
            foreach (var text in UIRoot.GetComponentsInChildren<LocaliseText>(true))
            {
                if (text.Text.IsNullOrBlank())
                {
                    continue;
                }

                if (text.IsLocKey)
                {
                    if (text.Text.StartsWith(OverlayPanel.Localization.LOC_FORCE_TEXT_) && int.TryParse(
                        text.Text.Substring(OverlayPanel.Localization.LOC_FORCE_TEXT_.Length), out int lineNumber))
                    {
                        continue;
                    }

                    text.Text = text.Key.Trim();
                }

                // Do not do localisation lookup to avoid unnecessary overheads if we don't need to.
                text.MarkLocalisationUpdated();
            }

            LocalizationManager.MissingTranslationAction -= MissingTranslationAction;
        }

        private void ShowMissingTranslations()
        {
            foreach (var text in UIRoot.GetComponentsInChildren<LocaliseText>(true))
            {
                // Do not do localisation lookup to avoid unnecessary overheads if we don't need to.
                if (DebugLocTextFilter(text))
                    continue;

                if (text.IsLocKey || text.Text.IsNullOrBlank())
                {
                    var rand = Random.Range(0, 10000f);

                    text.SetIsLocKey(false);
                    text.SetText(
                        $"Lorem ipsum {rand} " +
                        "dolor sit amet, consectetur adipiscing elit. Morbi egestas venenatis ipsum, " +
                        "at tempor ipsum volutpat vel. Nulla lobortis nisi mollis sapien gravida euismod. " +
                        "Proin et luctus lorem. Aliquam non dictum leo. Etiam eu sapien dui, quis fermentum augue." +
                        "Fusce accumsan mollis nibh vitae aliquam. Ut orci est, venenatis in sodales iaculis, tempus ut arcu. " +
                        "Cras rhoncus vulputate lectus et fermentum. Integer ut elit orci. Maecenas luctus vestibulum libero quis facilisis. " +
                        "Praesent viverra sagittis elit. Donec mauris tellus, tincidunt id accumsan nec, lacinia vel nulla. " +
                        $"</color:#{ColorUtility.ToHtmlStringRGBA(new Color(rand, rand, rand, 1.0f))}>");

                    text.MarkLocalisationUpdated();
                }
            }
        }

        private void OnDrawGizmos()
        {
            DebugWindowManager.DrawGizmos();
        }

        private static void DisplayAINodes(DebugWindowManager.DebugWindow window)
        {
        }

        private static void DisplayFloorAreas(DebugWindowManager.DebugWindow window)
        {
        }

        private static void DisplayRaycastResults(DebugWindowManager.DebugWindow window)
        {
        }

        #endregion
    }
}
