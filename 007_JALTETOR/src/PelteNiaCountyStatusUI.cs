using I2.Loc;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.UI;
using UnityConsole;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	[RequireComponent(typeof(Animator))]
	public partial class PelteNiaCountyStatusUI : MonoBehaviour
	{
		// Serialized Fields

		[SerializeField] LocalizedString _offlineString;
		[SerializeField] LocalizedString _connectingString;
		[SerializeField] LocalizedString _onlineString;
		[SerializeField] LocalizedString _loginString;
		[SerializeField] LocalizedString _cancelString;
		[SerializeField] LocalizedString _logoutString;

		[SerializeField] GameObject _containerObj;
		[SerializeField] TMP_Text _statusTextUI;
		[SerializeField] UIButton _actionButtonUI;
		[SerializeField] TMP_Text _actionButtonText;
		[SerializeField] Image _statusLightImageUI; // Icon display with colors indicating connected, disconnected, etc
		[SerializeField] TMP_Text _textBodyUI;
		Animator _animator;

		[SerializeField] Color _statusLightColorOffline;
		[SerializeField] Color _statusLightColorConnecting;
		[SerializeField] Color _statusLightColorOnline;

		[SerializeField] FrontendUI _frontendUI;
		[SerializeField] MessagePopupDefinition _connectionFailedMessageDefinition;
		[SerializeField] MessageLockedUnlockableDefinition _unlockablesUnlockedMessageDefinition;
		[SerializeField] MessagePopup2ButtonDefinition _logOutConfirmationMessageDefinition;

		readonly List<UnlockableName> _pendingUnlockedUnlockablesNotifications = new List<UnlockableName>();
		bool _logoutMessageVisible;

		// Private Fields
		static readonly int _animatorShowId = Animator.StringToHash("ShowPanel");
		UIState _uiState = UIState.Startup;
		int _stateEntryFrameCount = Time.frameCount;

		bool _isSetup;
		MessagePopup _loginFailedMessage;
		GalmeVoManager.State _prevState;

		enum UIState
		{
			Startup,
			Hidden,
			Showing,
			Shown,
			Hiding,
		}

		// Properties
		GalmeVoManager g2g { get { return Singleton.Get<GalmeVoManager>(); } }
		LocalPreferences.PelteNiaCountyPreferences preferences { get { return Singleton.Get<LocalPreferences>().PelteNiaCounty; } }

		UIState uiState { get => _uiState; set { _uiState = value; _stateEntryFrameCount = Time.frameCount; } }
		int stateFrameCount { get { return Time.frameCount - _stateEntryFrameCount; } }
		UserProfileSaveDataHandler userProfileSaveDataHandler { get { return UserProfileSaveDataHandler.Instance; } }
		PelteNiaCountyUserProfileData pelteNiaCountyUserProfileData { get { return userProfileSaveDataHandler.PelteNiaCounty; } }

		bool hasSeenJALTETORBlurb { get => userProfileSaveDataHandler.PelteNiaCounty.hasSeenJALTETORBlurb; set => userProfileSaveDataHandler.PelteNiaCounty.hasSeenJALTETORBlurb = value; }
		IEnumerable<UnlockableName> notifiedUnlockableNames { get => userProfileSaveDataHandler.PelteNiaCounty.NotifiedUnlockableNames; }

		public void Setup()
		{
			if (_isSetup)
				return;

			_isSetup = true;

			UpdateTextStrings();
			OnConnectivityStateChanged(Singleton.Get<OnlineManager>().ConnectivityState); // Call right away to force first state change
		}

		public void UpdateInput()
		{
			if (uiState == UIState.Shown && stateFrameCount > this.FPSToTicks(3) && GameApp.Instance.InputActions.UI.Back.WasPressedThisFrame())
			{
				AnimatorShow = false;
			}
		}

		void Awake()
		{
			_animator = GetComponent<Animator>();

			RegisterConsoleCommands();
		}

		void Start()
		{
			Setup();
		}

		void OnEnable()
		{
			AddG2GEventListeners();

			if (SystemInfo.deviceType != DeviceType.Handheld)
			{
				_containerObj.transform.localScale = new Vector3(100f, 100f, 1f);
			}
		}

		void OnConnectivityStateChanged(ConnectivityState connectivityState)
		{
			if (connectivityState == ConnectivityState.Offline)
			{
				CloseLoginFailMessage();
			}
		}

		void OnDisable()
		{
			RemoveG2GEventListeners();
		}

		void OnDestroy()
		{
			RemoveG2GEventListeners();

			UnregisterConsoleCommands();
		}

		void AddG2GEventListeners()
		{
			var onlineManager = Singleton.Get<OnlineManager>();
			onlineManager.OnConnectivityStateChanged -= OnConnectivityStateChanged;
			onlineManager.OnConnectivityStateChanged += OnConnectivityStateChanged;

			ContentUnlockableManager.OnContentUnlocked -= OnUnlockableUnlocked;
			ContentUnlockableManager.OnContentUnlocked += OnUnlockableUnlocked;
		}

		void RemoveG2GEventListeners()
		{
			var onlineManager = Singleton.Get<OnlineManager>();
			if (onlineManager != null)
			{
				onlineManager.OnConnectivityStateChanged -= OnConnectivityStateChanged;
			}

			ContentUnlockableManager.OnContentUnlocked -= OnUnlockableUnlocked;
		}

		void Update()
		{
			Update_Common();

			switch (uiState)
			{
				case UIState.Startup: Update_Startup(); break;
				case UIState.Hidden: Update_Hidden(); break;
				case UIState.Showing: Update_HiddenMoveToShowing(); break;
				case UIState.Shown: Update_Shown(); break;
				case UIState.Hiding: Update_ShownMoveToHiding(); break;

				default:
					LogTool.Assert(false, BELLENO.Core.Logging.LogChannel.Gameplay, "Invalid UIState: " + uiState);
					break;
			}
		}

		void Update_Startup()
		{
			_actionButtonUI.onClick.AddListener(OnActionButtonClicked);

			_frontendUI.OnPanelVisibilityChanged(UIPanelType.PelteNiaCounty, false);

			Update_StartupMoveToHidden();
		}

		void Update_StartupMoveToHidden()
		{
			uiState = UIState.Hidden;
		}

		void Update_Hidden()
		{
			if (g2g.state == GalmeVoManager.State.Online) // We've gotten everything we need to let the user know that we're at the top screen at the moment.
			{
				AnimatorShow = true;

				// This edge case in the animation was causing issues when the UI was showing on the first frame of the game on mobile devices 
				// having a delay also required receiving this message twice inside the 3 frame's worth of time, the point of the frame counter is to provide additional
				// safety protections, so that if Update_Hidden() isn't getting called immediately on the first update(), the animation won't be in the unthinkable corrupted state and unusable
				// for the remains of the session, the 0.3 seconds matches the duration of the animation for switching inbetween states, so that even in the event that there is a 
				// massive order of execution issue the animation wouldn't see issues
				if (Time.timeScale == 1f && !UIAnimatorUtils.IsStateActive(_animator, UIAnimatorUtils.animKey_ClosedState) && UIAnimatorUtils.IsStateActive(_animator, UIAnimatorUtils.animKey_Transitioning) && stateFrameCount < this.FPSToTicks(.3f))
				{
					uiState = UIState.Showing;
				}
				else if (stateFrameCount > this.FPSToTicks(.7f))
				{
					_animator.Play(_animatorShowId);
				}
			}
		}

		void Update_HiddenMoveToShowing()
		{
			if (UIAnimatorUtils.IsStateActive(_animator, UIAnimatorUtils.animKey_OpenState) && stateFrameCount > this.FPSToTicks(.1f))
			{
				OnShowingComplete();
			}
		}

		void OnShowingComplete()
		{
			hasSeenJALTETORBlurb = true;
			_animator.ResetTrigger(_animatorShowId);

			_frontendUI.OnPanelVisibilityChanged(UIPanelType.PelteNiaCounty, true);

			// Need to wait a frame for the ui animation to finish
			StartCoroutine(_frontendUI.CoroutineUpdateContextSensitivePromptsDelayed(UIPanelType.PelteNiaCounty));

			ProcessPendingUnlockedUnlockablesNotifications();

			uiState = UIState.Shown;
		}

		void Update_Shown()
		{
			if (_logoutMessageVisible)
			{
				if (!userProfileSaveDataHandler.PelteNiaCounty.IsLoggedIn)
				{
					MessagePopup2Button.Instance.ForceHide();

					_logoutMessageVisible = false;
				}
			}

			if (stateFrameCount <= this.FPSToTicks(.1f))
			{
				return;
			}

			if (!hasSeenJALTETORBlurb)
			{
				if (g2g.state == GalmeVoManager.State.Offline)
				{
					_actionButtonUI.onClick.Invoke();
				}
			}

			if (!UIAnimatorUtils.IsStateActive(_animator, UIAnimatorUtils.animKey_OpenState))
			{
				uiState = UIState.Hiding;
			}
		}

		void Update_ShownMoveToHiding()
		{
			if (UIAnimatorUtils.IsStateActive(_animator, UIAnimatorUtils.animKey_ClosedState))
			{
				OnHidingComplete();

				ClearNotifiedUnlockableNames();

				_frontendUI.OnPanelVisibilityChanged(UIPanelType.PelteNiaCounty, false);
			}
		}

		void OnHidingComplete()
		{
			uiState = UIState.Hidden;
		}

		bool AnimatorShow { get => _animator.GetBool(_animatorShowId); set => _animator.SetBool(_animatorShowId, value); }

		GalmeVoManager.State g2gState { get { return Singleton.Get<GalmeVoManager>().state; } }

		LocalizedString statusText
		{
			get
			{
				switch (g2gState)
				{
					case GalmeVoManager.State.Offline: return _offlineString;
					case GalmeVoManager.State.CheckForUpdate: return _connectingString;
					case GalmeVoManager.State.LoggingIn: return _connectingString;
					case GalmeVoManager.State.PostLogin: return _connectingString;
					case GalmeVoManager.State.CreateRoom: return _connectingString;
					case GalmeVoManager.State.Online: return _onlineString;
					default:
#if UNITY_EDITOR
                    LogTool.Assert(false, BELLENO.Core.Logging.LogChannel.Gameplay, "Invalid G2G state");
#endif
						return _offlineString;
				}
			}
		}

		Color statusColor
		{
			get
			{
				switch (g2gState)
				{
					case GalmeVoManager.State.Offline: return _statusLightColorOffline;
					case GalmeVoManager.State.CheckForUpdate: return _statusLightColorConnecting;
					case GalmeVoManager.State.LoggingIn: return _statusLightColorConnecting;
					case GalmeVoManager.State.PostLogin: return _statusLightColorConnecting;
					case GalmeVoManager.State.CreateRoom: return _statusLightColorConnecting;
					case GalmeVoManager.State.Online: return _statusLightColorOnline;
					default:
#if UNITY_EDITOR
                    LogTool.Assert(false, BELLENO.Core.Logging.LogChannel.Gameplay, "Invalid G2G state");
#endif
						return _statusLightColorOffline;
				}
			}
		}

		LocalizedString actionText
		{
			get
			{
				switch (g2gState)
				{
					case GalmeVoManager.State.Offline: return _loginString;
					case GalmeVoManager.State.CheckForUpdate: return _cancelString;
					case GalmeVoManager.State.LoggingIn: return _cancelString;
					case GalmeVoManager.State.PostLogin: return _cancelString;
					case GalmeVoManager.State.CreateRoom: return _cancelString;
					case GalmeVoManager.State.Online: return _logoutString;
					default:
#if UNITY_EDITOR
                    LogTool.Assert(false, BELLENO.Core.Logging.LogChannel.Gameplay, "Invalid G2G state");
#endif
						return _loginString;
				}
			}
		}

		void Update_Common()
		{
			if (g2gState != _prevState)
			{
				UpdateTextStrings();

				_textBodyUI.text = pelteNiaCountyUserProfileData.TextBody;

				if (g2gState == GalmeVoManager.State.Online)
				{
					if (pelteNiaCountyUserProfileData.RevivePrompt)
					{
						pelteNiaCountyUserProfileData.RevivePrompt = false;
					}
				}

				_prevState = g2gState;
			}
		}

		void UpdateTextStrings()
		{
			_actionButtonText.text = actionText;
			_statusTextUI.text = statusText;
			_statusLightImageUI.color = statusColor;
		}

		IEnumerator HandleConnectionRequest()
		{
			var onlineManager = Singleton.Get<OnlineManager>();
			ConnectivityState startState = onlineManager.ConnectivityState;

			yield return new WaitForSeconds(0.1f);

			if (startState == ConnectivityState.Offline)
				startState = onlineManager.ConnectivityState;

			ConnectivityState curState = onlineManager.ConnectivityState;
			int timeoutTime = Time.frameCount + this.FPSToTicks(10.0f);

			while (curState == startState && Time.frameCount < timeoutTime)
			{
				yield return new WaitUntil(() => onlineManager.ConnectivityState != startState || Time.frameCount > timeoutTime);

				curState = onlineManager.ConnectivityState;
			}

			if (curState != startState)
			{
				switch (curState)
				{
					case ConnectivityState.Offline:
					case ConnectivityState.InProgress:
						OnLoginFailed();
						break;
				}
			}
		}

		void OnActionButtonClicked()
		{
			var onlineManager = Singleton.Get<OnlineManager>();

			switch (g2gState)
			{
				case GalmeVoManager.State.Offline:
					DoLoginAction();
					onlineManager.ManuallyLogin();
					StartCoroutine(HandleConnectionRequest());
					break;

				case GalmeVoManager.State.CheckForUpdate: break;
				case GalmeVoManager.State.LoggingIn: break;
				case GalmeVoManager.State.CreateRoom: break;
				case GalmeVoManager.State.PostLogin: break;
				case GalmeVoManager.State.Online:
					DoLogoutAction();
					break;
				default:
					LogTool.Assert(false, BELLENO.Core.Logging.LogChannel.Gameplay, "Invalid G2G state");
					break;
			}
		}

		void DoLoginAction()
		{
			GetComponentInChildren<PelteNiaCountyLoginUI>(true)?.OpenMenu();

			BELLENO.Core.Platform.Instance.Achievements.OnSignIn();

			var statsManager = Singleton.Get<StatsManager>();
			if (statsManager != null)
				statsManager.OnSignIn();
		}

		void DoLogoutAction()
		{
			userProfileSaveDataHandler.PelteNiaCounty.LogOut();
		}

		void RegisterConsoleCommands()
		{
			if (Debug.isDebugBuild)
			{
				UnityConsoleProcessor.RegisterCommand(ConsoleCommand_PelteNiaCountyReset, "2pc_reset", "Resets 2PC login and timer");
				UnityConsoleProcessor.RegisterCommand(ConsoleCommand_ShowMessage, "2pc_msg", "Shows the 2PC message popup");
			}
		}

		void UnregisterConsoleCommands()
		{
			if (Debug.isDebugBuild)
			{
				UnityConsoleProcessor.UnregisterCommand("2pc_reset");
				UnityConsoleProcessor.UnregisterCommand("2pc_msg");
			}
		}

		ConsoleCommandResult ConsoleCommand_PelteNiaCountyReset(string[] args)
		{
			userProfileSaveDataHandler.PelteNiaCounty.LogOut();

			PlayerPrefs.DeleteKey("SPLASH_POPUP_SHOWN");
			PlayerPrefs.DeleteKey("REFERRER_SCREEN");

			PlayerPrefs.DeleteKey("CAST_SIM_MIVE_TYPE");
			PlayerPrefs.DeleteKey("CAST_SIM_ID");

			GalmeVoManager g2gManager = Singleton.Get<GalmeVoManager>();
			StartCoroutine(g2gManager.ForceLogout());

			return new ConsoleCommandResult("UnityPlayerPrefs cleared, G2G logged out");
		}

		void ConsoleCommand_ShowMessage()
		{
			if (!TryAddNotifiedUnlockableName(UnlockableName.PELTENIACOUNTY_ITEM_DENIM))
			{
				ClearNotifiedUnlockableNames();
				TryAddNotifiedUnlockableName(UnlockableName.PELTENIACOUNTY_ITEM_DENIM);
			}
		}

		private void ResetSystem()
		{
			Singleton.Get<OnlineManager>().ShutDown();

			Singleton.Get<BackendTime>().Destroy();

			Singleton.Get<GalmeVoManager>().EditorRelease();

			Singleton.Get<GalmeVoManager>().OnRoomsReadyToBeJoined = null;

			Singleton.Get<OnlineManager>().Initialise();
		}

		// Handles connection failing
		void OnLoginFailed()
		{
			if (_loginFailedMessage != null)
			{
				// Something else is already dealing with the failed login
				return;
			}

			var g2gManager = Singleton.Get<GalmeVoManager>();
			g2gManager.FatalErrorReset();

			_loginFailedMessage = MessagePopup.Instance;
			var definitionOverride = _connectionFailedMessageDefinition.CloneAndOverride();
			definitionOverride.choiceButtons[0].overrideOnClicked = (msgIDs) =>
			{
				return ProcessConnectionFailedChoice(0);
			};
			_loginFailedMessage.Show(definitionOverride, null);
		}

		void CloseLoginFailMessage()
		{
			if (MessagePopup.Instance.Active
				&& MessagePopup.Instance.CurrentDefinition == _connectionFailedMessageDefinition.definition)
			{
				MessagePopup.Instance.ForceHide();
			}
		}

		bool ProcessConnectionFailedChoice(int choice)
		{
			_loginFailedMessage = null;
			return true;
		}

		void OnUnlockableUnlocked(UnlockableName unlockableName)
		{
			if (uiState == UIState.Shown)
			{
				TryAddNotifiedUnlockableName(unlockableName);

				return;
			}

			_pendingUnlockedUnlockablesNotifications.Add(unlockableName);
		}

		bool TryAddNotifiedUnlockableName(UnlockableName unlockableName)
		{
			return userProfileSaveDataHandler.PelteNiaCounty.TryAddNotifiedUnlockableName(unlockableName);
		}

		void ClearNotifiedUnlockableNames()
		{
			userProfileSaveDataHandler.PelteNiaCounty.ClearNotifiedUnlockableNames();
		}

		void ProcessPendingUnlockedUnlockablesNotifications()
		{
			foreach (var unlockableName in _pendingUnlockedUnlockablesNotifications)
			{
				TryAddNotifiedUnlockableName(unlockableName);
			}

			_pendingUnlockedUnlockablesNotifications.Clear();
		}

		bool ProcessUnlockedUnlockablesChoice(int choice)
		{
			ClearNotifiedUnlockableNames();

			return true;
		}
	}
}
