#pragma warning restore 0219

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Steamworks;
using UnityEngine;
using UnityEngine.InputSystem;
using Debug = UnityEngine.Debug;
using UnityEngine.ResourceManagement.AsyncOperations;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    /// <summary>
    /// Handles initialisation of the mod.io plugin and controlling the UI elements
    /// </summary>
    public class ModIOManager : MustCallDestroy, IModIO
    {
        /// <summary>
        /// The actual game ID associated with your game
        /// </summary>
        private const int modIOGameID = 4081;

        /// <summary>
        /// The settings asset to use when initialising the modio plugin.
        /// </summary>
        private ModIOConfig _config;

        /// <summary>
        /// If ModIOManager is disabled prior to being fully initialized, this MonoBehaviour will be used to
        /// start a coroutine to complete initialization.
        /// </summary>
        private MonoBehaviour _behaviourToRunCoroutinesOn = null;

        /// <summary>
        /// This is set when PreloadUIInstance is invoked, used to prevent it from running multiple times if called multiple
        /// times in quick succession.
        /// </summary>
        private bool _isPreloading = false;

        /// <summary>
        /// List of callbacks to run after ModIOManager has been preloaded. If PreloadUIInstance is called multiple
        /// times in quick succession, all callbacks that were added will be run in order they were added.
        /// </summary>
        private List<Action> _preloadReadyActions = new List<Action>();

        /// <summary>
        /// Currently modio uses the old input system. This InputActionAsset is used to temporarily enable the old input system
        /// when accessing modio with the new input system enabled.
        /// </summary>
        private InputActionAsset _modIOPreOpenInputActionsAsset = null;

        /// <summary>
        /// Keep a reference to the instance of the browser so that we can unload the asset when we don't need it.
        /// </summary>
        private GameObject _browserInstance = null;

        /// <summary>
        /// Cache subscribed mods in case they're needed after modio plugin is closed.
        /// </summary>
        private ModIO.SubscribedMod[] _subscribedMods = null;

        /// <summary>
        /// States of the Steamworks ticket request. The field that tracks it starts at Pending, so
        /// the first request is made only when it is asked for.
        /// </summary>
        private enum AuthTokenStatus
        {
            /// <summary>
            /// Haven't asked Steamworks yet
            /// </summary>
            Pending,

            /// <summary>
            /// In the middle of getting the ticket from Steamworks
            /// </summary>
            InProgress,

            /// <summary>
            /// Ticket received
            /// </summary>
            Complete,

            /// <summary>
            /// Ticket request failed
            /// </summary>
            Failed
        }

        /// <summary>
        /// Internal variable used to track whether we currently believe that modio has been enabled.
        ///
        /// Note: Use isEnabled for a static version that is safe to call at any time.
        /// </summary>
        private static bool _isEnabledInternal = false;

        /// <summary>
        /// Flag that is marked true once ModIOManager has been successfully initialised using ModIOManager.Initialise
        /// </summary>
        private bool _isReady = false;

        /// <summary>
        /// Stores whether the test env or live env was configured in the settings asset on init.
        /// </summary>
        private bool _isUsingTestEnv = false;

        /// <summary>
        /// Keep track of whether we have successfully refreshed or set an authentication token
        /// so we know if we need to refresh it
        /// </summary>
        private AuthTokenStatus _isAuthTokenRefreshInProgress = AuthTokenStatus.Pending;

        private Dictionary<string, string> _englishKeysCache;

        /// <summary>
        /// Holds the encrypted app ticket bytes returned by Steamworks so they can be passed on to
        /// mod.io sign-in.
        /// </summary>
        private byte[] _ticketBuffer;

        /// <summary>
        /// Kept as a field because a Steamworks.NET CallResult has to stay referenced. If it were a
        /// local, it could be collected before the ticket response arrives.
        /// </summary>
        private CallResult<EncryptedAppTicketResponse_t> _ticketResult;

        /// <summary>
        /// Addressables handle for the loaded settings asset. It has to be released through this
        /// handle for the asset to be unloaded.
        /// </summary>
        private AsyncOperationHandle<ModIO.Implementation.SettingsAsset> _loadedConfigHandle;

        /// <summary>
        /// Invoked when the subscribed mod list has been refreshed. It is held as a delegate so it
        /// can be unsubscribed again.
        /// </summary>
        private Action onModsListUpdated;

        /// <summary>
        /// Tracks whether the connectivity callback is currently registered, so it is neither added
        /// twice nor removed when absent.
        /// </summary>
        private bool _connectivityStateChangedCallback;

        /// <summary>
        /// The interface member reads the same static flag as the public static isEnabled, so every
        /// instance reports the same value.
        /// </summary>
        bool IModIO.isEnabled => _isEnabledInternal;

        /// <summary>
        /// True only after initialisation has completed.
        /// </summary>
        public bool isInitialised => _isReady;

        /// <summary>
        /// Returns whether the UI browser is running.
        /// </summary>
        public bool isBrowserOpen { get; private set; } = false;

        /// <summary>
        /// Returns whether the plugin is enabled and available to use.
        ///
        /// The plugin will be enabled when the game starts provided ModIOManager is in the scene.
        /// </summary>
        public static bool isEnabled => _isEnabledInternal;

        /// <summary>
        /// Get a list of subscribed mods
        /// </summary>
        public IEnumerable<ModIO.SubscribedMod> SubscribedMods { get { return _subscribedMods; } }

        /// <summary>
        /// Whether mod.io can run on the current platform.
        /// </summary>
        public static bool isSupportedOnPlatform
        {
            get
            {
                // Returns the default bool, so every platform currently reports false.
                return default;
            }
        }

        /// <summary>
        /// MonoBehavior OnDestroy() will only be called if this MonoBehavior is enabled at the time.
        /// This function is for manually overriding that behaviour so we can guarantee our cleanup is executed.
        /// </summary>
        public override void Destroy()
        {
        }

        /// <summary>
        /// onReady is optional. Callbacks from repeated calls are meant to be queued in
        /// _preloadReadyActions and run in the order they were added.
        /// </summary>
        public void PreloadUIInstance(Action onReady = null)
        {

        }

        /// <summary>
        /// Unloads the 3D asset for the "browser" ui display.
        /// </summary>
        public void UnloadUIInstance()
        {

        }

        /// <summary>
        /// Updates the browser's text for the given language preference.
        /// </summary>
        public void UpdateBrowserTranslations(Preferences.LanguagePreferences.Language language)
        {
        }

        /// <summary>
        /// Show the modio ModIOUnity.OpenBrowser()
        /// </summary>
        /// <param name="onClosed">Optional: callback that the UI sends when it closes. </param>
        /// <param name="unloadOnClosedOpt">
        /// Optional: asset is unloaded after closed when true, if not set this value is taken from the ModPageSettingsAsset, and if that is not set, from the settings asset assigned to this instance.
        /// </param>
        public void OpenBrowserUI(
            Action<ModIO.UserPortal> onClosed = null,
            bool? unloadOnClosedOpt = null,
            ModIO.UserPortal lastUserPortal  = ModIO.UserPortal.None
        )
        {

        }

        /// <summary>
        /// Shows the disconnection ModIOUnity.OpenDisconnectPopup()
        /// </summary>
        public void OnControllerDisconnect(
            string titleText,
            string infoText,
            string buttonText
        )
        {

        }

        /// <summary>
        /// Close the modio user interface ModIOUnity.CloseBrowser()
        /// Unloads the 3D asset for the "browser" ui display if desired in config.
        /// </summary>
        public void CloseBrowserUI()
        {

        }

        /// <summary>
        /// Toggle the UICanvasAndCursorManager on to display the cursor and prevent player controls input.
        /// </summary>
        private void RegisterUICanvas()
        {

        }

        /// <summary>
        /// Toggle the UICanvasAndCursorManager off to hide the cursor and re-enable player control input.
        /// </summary>
        private void UnregisterUICanvas()
        {

        }

        /// <summary>
        /// Coroutine meant to wait before the browser close is confirmed, then invoke
        /// unloadBrowserComplete.
        /// </summary>
        public IEnumerator DelayBrowserCloseConfirmation(Action unloadBrowserComplete)
        {
            // Returns null, so there is no enumerator to iterate.
            return null;
        }

        /// <summary>
        /// Coroutine counterpart of PreloadUIInstance, which can be run on
        /// _behaviourToRunCoroutinesOn when this component is disabled.
        /// </summary>
        private IEnumerator PreloadUIInstanceCoroutine(Action onReady = null)
        {
            // Returns null instead of an enumerator.
            return null;
        }

        /// <summary>
        /// Add modio console commands.
        /// </summary>
        private void RegisterConsoleCommands()
        {

        }

        /// <summary>
        /// Remove modio console commands.
        /// </summary>
        private void UnregisterConsoleCommands()
        {
        }

        /// <summary>
        /// Coroutine to initialise modio and update mod list.
        /// </summary>
        public IEnumerator DoModIOInitSequence(bool createStorageIfMissing, Action<bool> onCompleted = null)
        {
            // Returns null instead of an enumerator. onCompleted is meant to receive whether the
            // sequence succeeded.
            return null;
        }

        /// <summary>
        /// Callback for internet connectivity state events. Required to automatically disable/reenable plugin usage.
        /// </summary>
        /// <param name="newState">New connectivity state</param>
        private void OnConnectivityChanged(ConnectivityState newState)
        {
        }

        ///<summary>
        ///Ask the plugin to refresh or aquire an AuthToken now
        ///</summary>
        private bool SetupAuthToken()
        {
            // Returns the default bool, which is false.
            return default;
        }

        /// <summary>
        /// Get encrypted app ticket response from Steam, which is needed to retrieve a Steam auth token.
        /// </summary>
        private void OnEncryptedAppTicketResponse(
            EncryptedAppTicketResponse_t pCallback,
            bool bIOFailure
        )
        {
        }

        /// <summary>
        /// Initialise the modio plugin
        /// </summary>
        /// <param name="onInitialised">Callback with success/fail arg called when initialisation is finished.</param>
        private void AsyncInitialiseModIO(System.Action<bool> onInitialised)
        {
        }

        /// <summary>
        /// Async request the latest version of the mod list.
        /// </summary>
        /// <param name="onFinished">Callback when request finished</param>
        private void AsyncGetSubscribedMods(Action onFinished = null)
        {
        }

        /// <summary>
        /// Async request to fetch mod updates.
        /// Will callback with a boolean as to whether mod updates were found and fetched.
        /// </summary>
        /// <param name="onFinished">Will callback with a boolean as to whether mod updates were found and fetched.</param>
        private void AsyncFetchUpdates(Action<bool> onFinished)
        {
        }
        
        /// <summary>
        /// Async request to get subscribed mods and fettch it's updates.
        /// </summary>
        /// <param name="onCompleted">Callback when process completed</param>
        private void AsyncGetAndFetchSubscribedMods(Action onCompleted = null)
        {
        }

        /// <summary>
        /// Callback when the list of mods has been list.
        /// </summary>
        private void OnModsListUpdated()
        {
        }

        /// <summary>
        /// Print list of mods to the console.
        /// </summary>
        private void PrintModInfo()
        {
        }

        /// <summary>
        /// Shut down the modio plugin.
        /// </summary>
        private void InitModIOShutdown(Action onShutdownComplete = null)
        {
        }

        /// <summary>
        /// Check value of isEnabled and perform shutdown and restart sequence if required.
        /// </summary>
        private void OnEnabledChanged()
        {
        }

        /// <summary>
        /// Check settings asset to see if we are using the test environment or the production enviroment and restart the sequence if it's changed.
        /// </summary>
        private void OnUseTestEnvChanged()
        {
        }

        /// <summary>
        /// Coroutine that carries out the test/live environment switch across frames.
        /// </summary>
        private IEnumerator OnUseTestEnvChangedCoroutine()
        {
            // A single yield of null, so the coroutine resumes on the next frame and then ends.
            yield return null;
        }
        
        /// <summary>
        /// Delegate so that we can redirect log statements from the modio SDK at desired log-levels.
        /// </summary>
        /// <param name="logLevel">The log-level for the log</param>
        /// <param name="message">The message content</param>
        private void ModIOLogDelegate(ModIO.LogLevel logLevel, string message)
        {
            // With no settings asset loaded there is no threshold to compare against, so every SDK
            // message is printed.
            if (_config == null)
            {
                InternalPrintModIOLog(logLevel, message);
            }
            else
            {
                // The configured level acts as a minimum. A message passes when its numeric level
                // is equal to or above the threshold. For example, with a threshold of 1, a
                // message at level 2 prints and one at level 0 is dropped.
                if (((int)_config.modIOLogCallbackLogLevel) <= ((int)logLevel))
                {
                    InternalPrintModIOLog(logLevel, message);
                }
            }
        }

        /// <summary>
        /// We leave it up to the developer whether logs from the modio SDK should be printed or not. Hook up your logging schema here if you use one.
        /// </summary>
        /// <param name="logLevel">The log-level for the log</param>
        /// <param name="message">The message content</param>
        private static void InternalPrintModIOLog(ModIO.LogLevel logLevel, string message)
        {

        }
    }
}
