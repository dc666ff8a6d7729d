using Backtrace.Unity;
using System;
using System.Collections;
using System.Linq;
using BELLENO.Core.Analytics;
using BELLENO.Core.Input;
using BELLENO.Core.Logging;
using BELLENO.Core.Rendering;
using BELLENO.Core.Rendering.Camera;
using UnityConsole;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.ResourceManagement.AsyncOperations;
using Unity.Profiling;
using SharpConfig;

namespace BELLENO.Core {
	// Common functionality amongst all apps
	public partial class App : MonoBehaviour {
		private static ProfilerMarker _App_Update_Marker;
		private static ProfilerMarker _GameMode_Update_Marker;

		[SerializeField]
		private Canvas _canvas;
		[SerializeField]
		private Canvas _overEverythingCanvas;
		[SerializeField]
		private EventSystem _eventSystem;
		[SerializeField]
		protected Transform _loadingScreenRoot;
		[SerializeField]
		protected AssetReferenceT<GameObject> _loadingScreenRef;
		[SerializeField]
		private Transform _bootstrapperLoadingScreenRoot;
		[SerializeField]
		protected CanvasGroup _fadeScreen;

		protected LoadingScreen _loadingScreen;
		protected GameObject _bootstapLoadingScreen;
		protected AsyncOperationHandle<GameObject> _loadingScreeenHandle;
		protected AsyncOperationHandle<GameObject> _bootstrapLoadingScreeenHandle;
		private AppConfig _appConfig;
		private ErrorReporter _errorReporter;
		private IEnumerator _transitionRoutine;
		private ConsoleKeyBindingManager _consoleKeyBindingManager;
		protected Configuration _developerConfig;
		protected GameModeConfig _nextGameModeConfig;
		private FileLogHandler _fileLogHandler;
		private bool _showLoadingFlag;
		private bool _hideLoadingFlag;
		protected OnlinePlayerID _currentUser;
		protected DateTime _lastUnloadUnusedAssets;
		private Action _onTransitionToNextGameModeFinished;
		private LowSystemMemoryMonitor? LowSystemMemoryMonitor;

		public static RuntimeConfig RuntimeConfig { get; } = new RuntimeConfig();
		public string QueuedIntent { get; set; }

		static App() {
			_App_Update_Marker = new ProfilerMarker("App.Update");
			_GameMode_Update_Marker = new ProfilerMarker("GameMode.Update");
		}

		public event Action<bool> OnApplicationFocusChange;
		public Configuration DeveloperConfig { get { return _developerConfig; } }
		public AppConfig AppConfig { get { return _appConfig; } }

		public BacktraceClient BacktraceClient { get; private set; }
		public GameMode GameMode { get; private set; }
		public GameModeConfig NextGameModeConfig { get { return _nextGameModeConfig; } }
		public static App Instance { get; private set; }
		public Canvas Canvas { get { return _canvas; } }
		public Canvas OverEverythingCanvas { get { return _overEverythingCanvas; } }

		public ConsoleUI ConsoleUI { get; private set; }
		public InputManager InputManager { get; private set; }
		public AnalyticsManager AnalyticsManager { get; private set; }
		public AnalyticsFrameRateInfo AnalyticsFrameRateInfo { get; private set; }
		public Camera MainCamera { get; set; }
		public CameraLogic MainCameraLogic { get; set; }

		public LoadingScreen.EState LoadingScreenState {
			get {
				return (((_loadingScreen == null) ? LoadingScreen.EState.Hidden : _loadingScreen.CurrentState));
			}
		}

		public bool IsFading {
			get {
				return _fadeScreen != null && _fadeScreen.alpha > 0.0001f && _fadeScreen.alpha < 0.9999f;
			}
		}

		public bool IsLoading { get; protected set; }
		public bool IsQuitting { get; private set; }
		public virtual bool IsGameEditorActive => false;
		protected float FadeSpeed => _appConfig != null ? _appConfig.ScreenFadeSpeed : 1.0f;

		public bool IsFadingInOrOutOfLevel;
		public bool IsHibernatingSystems { get; private set; }
		public System.Action<bool> OnAnselActive;
		private bool _isAnselActive;

		public static bool IsDesktopPlatform {
			get {
				return false;
			}
		}

		public System.Action OnModeTransitionStarted;

		public System.Action OnModeTransitionEnded;

		protected void InitialiseApp(AppConfig config) {
			Instance = this;
			// The app lives through every scene load, as the UI root canvases it makes do.
			DontDestroyOnLoad(gameObject);
			Platform.Create();
			Platform.Instance.Account.Login();

			_appConfig = config;

			IsQuitting = false;

			SetUnityLogStackTraceLevels();

			GameModeLibrary.Initialise();

			_consoleKeyBindingManager = new ConsoleKeyBindingManager();

			ConsoleUI = gameObject.AddComponent<ConsoleUI>();
			if (Platform.Instance.DebugBuild || Platform.Instance.RetailDebugBuild) {
				ConsoleUI.UseAlternateAnchorPixel = false;
				ConsoleUI.OverrideFontWidth = 12;
			}

			UnityUIUtils.SetActivePerfect(ConsoleUI, false);
			ConsoleUI.OnToggleConsole += OnToggleConsole;
			UnityUIUtils.SetActivePerfect(ConsoleUI, false);

			_fadeScreen.alpha = 1.0f;
			_fadeScreen.interactable = false;
			_fadeScreen.blocksRaycasts = false;

			BacktraceClient = GetComponent<BacktraceClient>();

			AnalyticsManager = new AnalyticsManager();
			if (AnalyticsManager != null)
				AnalyticsManager.OnUserChanged += AnalyticsUserChanged;

			SetBacktraceSessionIdFromAnalytics();
		}

		private void OnConnectivityChanged(ConnectivityState newState) {
			AnalyticsManager.Connectivity = newState.ToString();

			if (AnalyticsManager.IsOffline) {
				ShowUserChangedMessage();
			}
		}

		private void AnalyticsUserChanged() {
			BacktraceClient.SessionId = AnalyticsManager.SessionId;
		}

		private void SetBacktraceSessionIdFromAnalytics() {
			if (BacktraceClient != null && AnalyticsManager != null)
				BacktraceClient.SessionId = AnalyticsManager.SessionId;
		}

		private bool IsPublicBuild() {
			return !Platform.Instance.DebugBuild && !Platform.Instance.RetailDebugBuild;
		}

		private static void SetUnityLogStackTraceLevels() {
			foreach (LogType logType in Enum.GetValues(typeof(LogType))) {
				Application.SetStackTraceLogType(logType, logType == LogType.Error || logType == LogType.Exception ? StackTraceLogType.ScriptOnly : StackTraceLogType.None);
			}
		}

		protected virtual void OnPostLogin() {
			AnalyticsManager.OptIn_LogPlayerID();
#if UNITY_STANDALONE
			if (Platform.Instance.UsingSteam)
				Online.LoginAndProgress.UserToMultiplayerSupportConverter.Convert(SteamManager.Instance.SteamUserAlias);
#endif

			if (RuntimeConfig.HasKey($"DialogIDTranslations[{_currentUser.AliasName}]")) {
				var dialogIDChannel = RuntimeConfig["DialogIDTranslations"].ToDictionary();
				if (dialogIDChannel.TryGetValue(_currentUser.AliasName, out var dialogID)) {
					Global.Instance.DialogIdChannelMap[dialogID.IntValue] = 2;
				}
			}
		}

		protected virtual void OnApplicationFocus(bool focus) {
			if (IsLoading) return;

			OnApplicationFocusChange?.Invoke(focus);
		}

		protected virtual void OnApplicationQuit() {
			IsQuitting = true;

			if (AnalyticsManager != null) {
#if !UNITY_STANDALONE
				var user = AnalyticsManager.Users.SystemUser;
				if (user.OptedIn && AnalyticsManager.SessionStarted) {
					AnalyticsManager.StopSession();
					user.UploadIfNecessary(success => AnalyticsManager.Terminate());
				}
#endif
				AnalyticsManager.OnUserChanged -= AnalyticsUserChanged;
			}
#if UNITY_STANDALONE
			if (Platform.Instance.UsingSteam)
				SteamManager.Terminate();
#endif
		}

		protected virtual void OnErrorReporterSuperPaused(bool superPaused) {
		}

		protected virtual void Update() {
			using (_App_Update_Marker.Auto()) {
				ErrorReporter.UpdateErrorReporter(Time.deltaTime);
				LerpManager.Update(Time.unscaledDeltaTime);
				World.Active?.Update();
			}
			using (_GameMode_Update_Marker.Auto()) {
				if (GameMode != null && GameMode.IsRunning)
					GameMode.OnUpdate();
			}
		}

		protected virtual void LateUpdate() {
			World.Active?.LateUpdate();
			if (GameMode != null && GameMode.IsRunning)
				GameMode.OnLateUpdate();
			if (LowSystemMemoryMonitor.HasValue) {
				if (LowSystemMemoryMonitor.Value.Update(Time.unscaledDeltaTime)) {
					BacktraceClient.Send("Low System memory");
				}
			}
		}

		private void FixedUpdate() {
			LockStepInput.ScheduleNextUpdate();
			World.Active?.FixedUpdate();
			if (GameMode != null && GameMode.IsRunning)
				GameMode.OnFixedUpdate();
		}

		private void OnBeginCameraRendering(ScriptableRenderContext context, Camera cam) {
		}

		private void OnEndCameraRendering(ScriptableRenderContext context, Camera cam) {
		}

		public void SetNextGameMode(GameModeConfig config) {
			_nextGameModeConfig = config;
		}

		/// <summary>
		/// Sets the next game mode and moves to it at the end of the frame.
		/// </summary>
		public void SetGameMode(GameModeConfig config) {
			SetNextGameMode(config);
			StartCoroutine(WaitAndTransitionToNextGameMode());
		}

		public void FirstTimeInitFrontend(GameModeConfig config) {
			SetNextGameMode(config);

			GameObject loadingScreen = config.CachedFrontEndLoadingScreen;
			PassLoadingScreen(ref config.Cache_FrontEndLoadingScreen_Handle, loadingScreen);

			StartCoroutine(LoadlessTransitionToNextGameMode());
		}

		IEnumerator LoadlessTransitionToNextGameMode() {
			yield return StartCoroutine(TransitionToNextGameMode());
		}

		protected virtual IEnumerator LoadLoadingScreen() {
			var instance = global::UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<GameObject>(_loadingScreenRef);
			_loadingScreeenHandle = instance;

			instance.Completed += ( resultHandle => _bootstapLoadingScreen = resultHandle.Result );

			yield return _loadingScreeenHandle;
		}

		protected void ReleaseLoadingScreen() {
			global::UnityEngine.AddressableAssets.Addressables.Release(_loadingScreeenHandle);
		}

		void OnUserChanged() {
		}

		protected virtual void ShowUserChangedMessage() {
		}

		private IEnumerator WaitAndTransitionToNextGameMode() {
			yield return new WaitForEndOfFrame();
			StartCoroutine(TransitionToNextGameMode());
		}

		private IEnumerator TransitionToNextGameMode() {
			OnModeTransitionStarted?.Invoke();
			if (_loadingScreen == null || _loadingScreen.CurrentState == LoadingScreen.EState.Hidden) {
				yield return StartCoroutine(LoadLoadingScreen());
				var screen = Instantiate(_loadingScreeenHandle.Result, _loadingScreenRoot).GetComponent<LoadingScreen>();
				_loadingScreen = screen;
				_fadeScreen.alpha = 1.0f;

				AnalyticsManager.BootLaunched();
			}
			DestroyGameMode();

			yield return StartCoroutine(LoadGameMode(_nextGameModeConfig));

			OnModeTransitionEnded?.Invoke();
			_onTransitionToNextGameModeFinished?.Invoke();
		}

		public IEnumerator LoadGameMode(GameModeConfig gameModeConfig) {
			IsLoading = true;

			if (gameModeConfig.RequiresAppResources(gameModeConfig)) {
				yield return StartCoroutine(ShowLoadingScreen(true));
			}

			RenderPipelineManager.beginCameraRendering += OnBeginCameraRendering;
			RenderPipelineManager.endCameraRendering += OnEndCameraRendering;

			var gmConfig = gameModeConfig.CachedGameMode;
			if (gameModeConfig.RequiresGameObjectResources(gameModeConfig) && (gameModeConfig.Cache_GameModeComponent_Handle.IsDone &&
#if !UNITY_STANDALONE
				(gameModeConfig.UsesDLCContent == null || gameModeConfig.UsesDLCContent.Length == 0 || gameModeConfig.UsesDLCContent.Any(n => Platform.Instance.HasDLCInstalled(n)))
#else
				(!Platform.Instance.UseSteamDLC || gameModeConfig.UsesDLCContent == null || gameModeConfig.UsesDLCContent.Length == 0 || gameModeConfig.UsesDLCContent.Any(n => Platform.Instance.HasDLCInstalled(n)))
#endif
			)) {
				var cachedGameMode = gameModeConfig.CachedGameMode;
				yield return StartCoroutine(OnGameModeCreated(gameModeConfig));
				GameMode = Instantiate(cachedGameMode);
				
				if (gmConfig != null && gmConfig.LoadingScreenAssetRef.RuntimeKeyIsValid()) {
					var task = global::UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<GameObject>(gmConfig.LoadingScreenAssetRef);

					while (!task.IsDone)
						yield return null;

					if (task.Status == AsyncOperationStatus.Succeeded) {
						gmConfig.CachedLoadingScreenPrefab = task.Result;
						PassLoadingScreen(ref gmConfig.CachedLoadingScreenHandle, gmConfig.CachedLoadingScreenPrefab);
					}

					global::UnityEngine.AddressableAssets.Addressables.Release(task);
				}
				GameMode.Init(gameModeConfig, this == null);
				yield return StartCoroutine(GameMode.Load());
			} else {
				if (gameModeConfig.Cache_GameModeComponent_Handle.IsValid())
					gameModeConfig.Cache_GameModeComponent_Handle.Release();
				OnGameModeLoadFailure();
				yield break;
			}
			if (gameModeConfig.RequiresAppResources(gameModeConfig)) {
				yield return StartCoroutine(HideLoadingScreen(IsFadingInOrOutOfLevel));
			}
			IsLoading = false;
			yield return StartCoroutine(GameMode.WaitForRun());
		}

		public IEnumerator UnloadUnusedAssetsWithTimer() {
			yield return new WaitForSeconds(4.0f);
			UnloadUnusedAssetsWithTimer_Trigger();
		}

		public void UnloadUnusedAssetsWithTimer_Trigger() {
			_lastUnloadUnusedAssets = DateUtil.Now.AddSeconds(18.0f);
		}

		public IEnumerator ShowLoadingScreen(bool isFadingInOutOfLevel) {
			IsLoading = true;
			IsFadingInOrOutOfLevel = isFadingInOutOfLevel;

			UnityUIUtils.SetActivePerfect(_loadingScreen.gameObject, true);

			if (IsFadingInOrOutOfLevel) {
				LerpManager.LerpDouble(_fadeScreen, 1f, FadeSpeed);
				while (IsFading)
					yield return null;
			}

			StartOutOfLevelMusic();

			var manager = AssetManager.Instance;

			manager.DisableFileIntegrityCheck();

			yield return StartCoroutine(manager.CacheNecessaryAssets());
			yield return StartCoroutine(_loadingScreen.FirstTimeInit());
			yield return StartCoroutine(manager.Unload());

			manager.EnableFileIntegrityCheck();
		}

		protected virtual void StartOutOfLevelMusic() {
		}

		public virtual void OnGameModeLoadFailure() { }

		public IEnumerator HideLoadingScreen(bool isFadingInOutOfLevel) {
			IsLoading = true;
			IsFadingInOrOutOfLevel = isFadingInOutOfLevel;
			if (IsFadingInOrOutOfLevel) {
				LerpManager.LerpDouble(_fadeScreen, 0f, FadeSpeed);
				while (IsFading)
					yield return null;
			} else {
				LerpManager.SetLerpDoubleValue(_fadeScreen, 0f);
			}

			_loadingScreen.FinishingOff();

			while (_loadingScreen.CurrentState != LoadingScreen.EState.Idle)
				yield return null;

			yield return StartCoroutine(_loadingScreen.WhilePassing(LoadingScreen.EPhase.End));

			yield return StartCoroutine(_loadingScreen.Outro(isFadingInOutOfLevel));

			IsLoading = false;

			while (_loadingScreen.CurrentState != LoadingScreen.EState.Hidden)
				yield return null;

			_loadingScreen.Reset();

			UnityUIUtils.SetActivePerfect(_loadingScreen.gameObject, false);

			if (IsFadingInOrOutOfLevel) {
				MusicManager.Stop();
			}
		}

		private void DestroyGameMode() {
			IsHibernatingSystems = false;

			if (!ReferenceEquals(MainCamera, null)) {
				MainCamera = null;
				MainCameraLogic = null;
			}

			if (GameMode != null) {
				if (_isAnselActive)
					UpdateAnsel();

				GameMode.Shutdown();
				Destroy(GameMode.gameObject);
				GameMode = null;
			}
		}

		protected virtual IEnumerator OnGameModeCreated(GameModeConfig nextGameModeConfig) {
			yield return new WaitForEndOfFrame();
		}

		protected virtual IEnumerator OnGameModeDestroyed(GameModeConfig nextGameModeConfig) {
			yield return new WaitForEndOfFrame();
		}

		private void OnToggleConsole(bool enable) {
			AudioListener.pause = enable;
			UpdateAnsel();
		}

		private void UpdateAnsel() {
			OnAnselActive?.Invoke(_isAnselActive);
		}

		/// <summary>
		/// Adds a command to the runtime console: typing its name there runs callback with the words after it.
		/// </summary>
		protected void RegisterCommand(string command, Func<string[], ConsoleCommandResult> callback) {
			UnityConsoleProcessor.RegisterCommand(callback, command);
		}

		public void SetSystemsToHibernate(bool hibernate) {
			IsHibernatingSystems = hibernate;
		}

		public bool IntentQueued() {
			return !string.IsNullOrEmpty(QueuedIntent);
		}

		private void CheckGameIntents() {
		}

		protected virtual bool ProcessGameIntent(string intent) {
			return false;
		}

		public void StartCoroutineWithoutPause(IEnumerator coroutine) {
			StartCoroutine(coroutine);
			AudioListener.pause = false;
		}

		public virtual void PassLoadingScreen(ref AsyncOperationHandle<GameObject> assetRef, GameObject loadingScreen) {
			_loadingScreeenHandle = assetRef;
			_bootstapLoadingScreen = loadingScreen;
		}
	}
}
