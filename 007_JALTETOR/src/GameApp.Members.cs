using System;
using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using UnityConsole;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// The start-up and update hooks and the input state that GameApp.cs reads and does not
    /// declare.
    /// </summary>
    public partial class GameApp
    {
        /// <summary>
        /// Run in order at Awake, before the app initialises.
        /// </summary>
        private static readonly List<Action> s_beforeStart = new List<Action>();

        /// <summary>
        /// Run in order once the app has started.
        /// </summary>
        private static readonly List<Action> s_afterStart = new List<Action>();

        /// <summary>
        /// Run in order on every update while a level is running.
        /// </summary>
        private static readonly List<Action> s_levelUpdate = new List<Action>();

        /// <summary>
        /// True while the game's input action maps are enabled.
        /// </summary>
        private bool inActionMapsEnabled;

        private bool shouldRunIntroOutroManager;

        /// <summary>
        /// The app's states: the object's type tells which state the app is in. It starts in the front end.
        /// </summary>
        private static readonly FrontEndState s_frontEndState = new FrontEndState();
        private static object s_currentAppState = s_frontEndState;
        private static object s_oldAppState;

        /// <summary>
        /// What the platform answered about a change of user or application state.
        /// </summary>
        private (bool switched, object newAppState, object oldAppState) appStateAlreadySwitched;

        /// <summary>
        /// True while the platform layer is pumped each frame.
        /// </summary>
        private bool updateSteam = true;

        /// <summary>
        /// Set once the app is shutting down; user changes are ignored after that.
        /// </summary>
        private bool shutdown;

        private bool _DEBUG_LOG_DOMM;

        /// <summary>
        /// Set by the input console commands: block the active inputs, or switch them off or on
        /// at the next update.
        /// </summary>
        private bool blockInputs;
        private bool disableInputsNow;
        private bool enableInputsNow;

        /// <summary>
        /// Carries out at the update what the input console commands asked for: blocked or switched-off
        /// inputs disable the active maps, switched-on inputs enable them.
        /// </summary>
        private void ApplyInputCommands()
        {
            if (blockInputs || disableInputsNow)
            {
                InputActionsDisableActive();
                blockInputs = disableInputsNow = false;
            }
            else if (enableInputsNow)
            {
                InputActionsEnableActive();
                enableInputsNow = false;
            }
        }

        /// <summary>
        /// The names of the console commands GameApp registered, so that they can be removed again.
        /// </summary>
        private readonly List<string> _consoleCommands = new List<string>();

        private new void RegisterCommand(string command, Func<string[], ConsoleCommandResult> callback)
        {
            base.RegisterCommand(command, callback);
            _consoleCommands.Add(command);
        }

        /// <summary>
        /// The debug handlers, each under the name its usage text gives, else "debug_" and the rest of the
        /// method's name.
        /// </summary>
        private (string name, Func<string[], ConsoleCommandResult> command)[] DebugCommands()
        {
            Func<string[], ConsoleCommandResult> Run(Action action) => _ => { action(); return new ConsoleCommandResult(); };
            return new (string, Func<string[], ConsoleCommandResult>)[]
            {
                ("debug_setLanguage", Debug_SetLanguage),
                ("debug_setAudioLanguage", Debug_SetAudioLanguage),
                ("debug_setWorkerCount", Debug_SetWorkerCount),
                ("debug_setPlatformPerf", Debug_SetPlatformPerf),
                ("debug_UnlockDLC", Debug_UnlockDLC),
                ("debug_UnlockDLCs", Debug_UnlockDLCs),
                ("debug_SetDLCAvailable", Debug_SetDLCAvailable),
                ("debug_setDLCUnavailable", Debug_SetDLCUnavailable),
                ("debug_SetDLCsAvailable", Debug_SetDLCsAvailable),
                ("debug_SetDLCsUnavailable", Debug_SetDLCsUnavailable),
                ("debug_QuitToMenuDontSave", Run(Debug_QuitToMenuDontSave)),
                ("debug_setResolutionWindowed", Debug_SetResolutionWindowed),
                ("debug_setResolutionFullScreen", Debug_SetResolutionFullScreen),
                ("debug_setMusicVolume", Debug_SetMusicVolume),
                ("debug_setTannoyVolume", Debug_SetTannoyVolume),
                ("debug_setRadioVolume", Debug_SetRadioVolume),
                ("debug_setSFXVolume", Debug_SetSFXVolume),
                ("debug_ForceAA_Off", Run(Debug_ForceAA_Off)),
                ("debug_ForceAA_SMAA", Run(Debug_ForceAA_SMAA)),
                ("debug_ForceAA_FXAA", Run(Debug_ForceAA_FXAA)),
                ("debug_ForceVSyncOff", Run(Debug_ForceVSyncOff)),
                ("debug_ForceVSyncOn", Run(Debug_ForceVSyncOn)),
                ("debug_setGlobalLODBias", Debug_SetGlobalLODBias),
                ("debug_showMissingTranslations", Debug_ShowMissingTranslations),
                ("debug_LocText_SetMode_None", DebugLocText_SetMode_None),
                ("debug_LocText_SetMode_AllTextItems", DebugLocText_SetMode_AllTextItems),
                ("debug_LocText_SetMode_AllTranslatedItems", DebugLocText_SetMode_AllTranslatedItems),
                ("debug_LocText_SetMode_ItemsMissingLocaliseComponent", DebugLocText_SetMode_ItemsMissingLocaliseComponent),
                ("debug_LocText_ToggleShowLocKeys", DebugLocText_ToggleShowLocKeys),
                ("debug_LocText_SetMode_ItemsLocaliseTermNone", DebugLocText_SetMode_ItemsLocaliseTermNone),
                ("debug_LocText_SetMode_ItemsMissingTerm", DebugLocText_SetMode_ItemsMissingTerm),
                ("debug_LocText_SetMode_ItemsMissingTranslation", DebugLocText_SetMode_ItemsMissingTranslation),
                ("debug_LocText_SetMode_ItemsNonNoneMissingTranslation", DebugLocText_SetMode_ItemsNonNoneMissingTranslation),
                ("debug_LocText_ToggleShowBorders", DebugLocText_ToggleShowBorders),
                ("debug_SetTimeOffset", Debug_SetTimeOffset),
            };
        }

        /// <summary>
        /// Watches the input devices and updates the UI when they change.
        /// </summary>
        private InputDevicesChangeObserver _inputChangeUI;

        /// <summary>
        /// The front end: its menus and DLC loading.
        /// </summary>
        public FrontEnd FrontEnd { get; } = new FrontEnd();

        /// <summary>
        /// Turns the camera's player controls on or off.
        /// </summary>
        private void EnableCameraControls(bool enable)
        {
            IsHUDControlActive = enable;
        }

        /// <summary>
        /// Logs a term that has no translation in the current language.
        /// </summary>
        private void MissingTranslationAction(string term)
        {
            Debug.LogWarning("Missing translation: " + term);
        }

        /// <summary>
        /// Applies the debug text modes that the localisation console commands set.
        /// </summary>
        private void DebugLocText_Update()
        {
            if (_showDebugLocKeys)
                ShowDebugLocKeys();
            if (_showMissingTranslations)
                ShowMissingTranslations();
        }

        /// <summary>
        /// True for a text that the current debug text mode leaves alone.
        /// </summary>
        private bool DebugLocTextFilter(LocaliseText text)
        {
            switch (_showMissingTranslationsMode)
            {
                case DebugLocTextMode.None:
                    return true;
                case DebugLocTextMode.AllTranslatedItems:
                    return text.IsLocKey;
                case DebugLocTextMode.ItemsMissingTranslation:
                    return !text.IsLocKey;
                default:
                    return false;
            }
        }

        private bool AltIsHeld()
        {
            return _keyboard != null && (_keyboard[Key.LeftAlt].isPressed || _keyboard[Key.RightAlt].isPressed);
        }

        /// <summary>
        /// Reads args[index] as a bool; on failure error holds the usage to show.
        /// </summary>
        private static bool TryParseConsoleCommandBool(string[] args, int index, string usage, out UnityConsole.ConsoleCommandResult error, out bool value)
        {
            value = false;
            if (args != null && args.Length > index && bool.TryParse(args[index], out value))
            {
                error = null;
                return true;
            }

            error = new UnityConsole.ConsoleCommandResult(usage, false);
            return false;
        }

        /// <summary>
        /// The debug text shown while the debug input map is enabled.
        /// </summary>
        [SerializeField]
        private GameObject text;

        public static void Quit()
        {
            Application.Quit();
        }

        /// <summary>
        /// The game session that is running now, and the one being replaced while a new game mode is created.
        /// </summary>
        private static GameSession s_currentSession;
        private static GameSession s_oldSession;

        /// <summary>
        /// The splash screen of the loading screen, kept when the loading screen is handed over.
        /// Until then it is an empty splash object of its own, so the start hooks run the same way.
        /// </summary>
        private static AppSplashConfig s_loadedAppSplashConfig;
        private static AppSplashConfig s_appSplashConfig
        {
            get
            {
                if (s_loadedAppSplashConfig == null)
                    s_loadedAppSplashConfig = new GameObject("App Splash").AddComponent<AppSplashConfig>();
                return s_loadedAppSplashConfig;
            }
            set => s_loadedAppSplashConfig = value;
        }

        /// <summary>
        /// Seconds to wait for the online services before the connecting message is dropped.
        /// </summary>
        private const float ConnectTimeoutSeconds = 30f;

        /// <summary>
        /// The queue that runs actions and coroutines on the main thread at the app's next update.
        /// </summary>
        private static ApprunloopUtils.ActionQueue GetApprunloop()
        {
            return ApprunloopUtils.MainThreadActionQueue;
        }

        private static float GetApprunloopConnectTimeout()
        {
            return ConnectTimeoutSeconds;
        }

        /// <summary>
        /// Leaves the reporting state for the front end once the run loop is ready.
        /// </summary>
        private void ExitApprunloop()
        {
            s_oldAppState = s_currentAppState;
            s_currentAppState = s_frontEndState;
        }

        private void connectTimeout()
        {
            HideConnectingMessage();
        }

        /// <summary>
        /// Where the last login came from: always Steam.
        /// </summary>
        private static string GetLastLoginSource()
        {
            return nameof(Steam);
        }

        /// <summary>
        /// The checkpoint the level being entered starts from: that of the latest level save (none
        /// when there is no save system or save).
        /// </summary>
        private CheckpointMetadata GetTargetCheckpointMetadata()
        {
            CheckpointMetadata checkpointMetadata = default;
            _saveSystem?.GetLatestSaveLevel(out _, out _, out _, out _, out checkpointMetadata);
            return checkpointMetadata;
        }

        /// <summary>
        /// Shows a message holding one localised text; onClosed runs when it is closed.
        /// </summary>
        private MessagePopup ShowSimpleMessage(string locKey, Action onClosed)
        {
            return MessageQueue.ShowMessage(new MessageData(locKey), _ => onClosed?.Invoke());
        }

        /// <summary>
        /// Tells the game mode of the session being replaced that it is gone.
        /// </summary>
        private void NotifyDestroyed(GameModeConfig gameModeConfig)
        {
            if (s_oldSession != null && s_oldSession.GameModeConfig == gameModeConfig)
                s_oldSession.Destroyed = true;
        }

        private delegate void AssetLoaded<T>(ref AsyncOperationHandle<T> handle, T asset);

        /// <summary>
        /// Loads an addressable asset, waits for it and hands it with its handle to onLoaded.
        /// </summary>
        private IEnumerator LoadAssetTask<T>(AssetReferenceT<T> assetRef, AssetLoaded<T> onLoaded) where T : UnityEngine.Object
        {
            var handle = Addressables.LoadAssetAsync<T>(assetRef);
            yield return handle;
            onLoaded(ref handle, handle.Result);
        }

        /// <summary>
        /// Routes the runtime console's commands through the given implementation.
        /// </summary>
        private void OverrideConsoleImpl(UnityConsoleImplementation consoleImplementation)
        {
            _consoleImplementation = consoleImplementation;
        }

        private UnityConsoleImplementation _consoleImplementation;

        /// <summary>
        /// The preferences kept on this machine, loaded (or made) the first time they are asked for.
        /// </summary>
        public LocalPreferences Preferences => _localPreferences ??= LocalPreferences.LoadOrCreateNew();
        private LocalPreferences _localPreferences;

        private GameObject UIRoot => _uiScaleManager != null ? _uiScaleManager.gameObject : gameObject;

        /// <summary>
        /// Once Unity starts the app: makes the inputs and console commands (Unload) before the after-start
        /// hooks that Initialise queued enable them (the last hook resets Steam); the app state it enters (the
        /// front end, a full load) is the boot state; then it preloads the configs,
        /// the user's profile and Steam, and enters the front end.
        /// </summary>
        private IEnumerator Start()
        {
            Unload();
            InstanceFinder.EventSystem.CurrentBootState = s_currentAppState;
            for (var i = 0; i < s_afterStart.Count; i++) s_afterStart[i]();
            yield return StartCoroutine(PreloadConfig(null, null));
            FirstTimeInitFrontend(Config.GameModeFrontendConfig);
        }
    }
}
