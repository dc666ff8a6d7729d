/*
 * Keeps references to the level's HUD panels and menus and switches them as a group. Awake
 * subscribes a sceneLoaded handler, and OnDestroy removes it. The Preload coroutine caches the
 * canvas raycasters and loads the asynchronously spawned menu assets. Setup runs its body once per
 * Setup/Destroy cycle and hooks the level timeline so that its PauseForSetup and SetVisible events
 * call back into Setup and SetVisible. Destroy clears the menus and unhooks those events. Update
 * polls the shortcut buttons on every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Input;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.InputSystem.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace JALTETOR
{
	[DefaultExecutionOrder(1)]
	public partial class LevelUI : MonoBehaviour
	{
		public Canvas Canvas;

		public GameObject HideableRoot;

		public GameObject NonHideableRoot;

		public GraphicRaycaster Raycaster;

		public CanvasGroup CanvasGroup;

		public Animator Animator;

		public Transform InWorldElements;

		public HubMenuUI HubMenuUI;

		public TimelineUI TimelineUI;

		public InspectorUI InspectorUI;

		public InspectorSelectStaffMenu InspectorSelectStaffMenu;

		public CursorHoldUI CursorHoldUI;

		public ObjectivesUI ObjectivesUI;

		public PopupsUI PopupsUI;

		public AdvisorUI AdvisorUI;

		public AdvisorUI_Character AdvisorUI_Character;

		public TutorialAdvisorUI TutorialAdvisorUI;

		public RewardUnlockUI RewardUnlockUI;

		public ResearchCompleteUI ResearchCompleteUI;

		public ResearchUnlockUI ResearchUnlockUI;

		public MinorChallengeResultUI MinorChallengeResultUI;

		public CareerGoalCompleteUI CareerGoalCompleteUI;

		public CareerChallengeCompleteUI CareerChallengeCompleteUI;

		public CampusLevelUpUI CampusLevelUpUI;

		public FinanceUI FinanceUI;

		public BuildMenuUI BuildMenuUI;

		public StaffListUI StaffListUI;

		public StaffJobAssignmentUI StaffJobAssignmentUI;

		public StudentListUI StudentListUI;

		public SubtitlesUI SubtitlesUI;

		[NonSerialized]
		public AsyncMenuHandle TimetableMenu;

		public RoomItemPlaceInfoMenu RoomItemPlaceInfoMenu;

		public RoomBuildCursorInfoMenu RoomBuildCursorInfoMenu;

		public CampusEventMenu CampusEventMenu;

		[NonSerialized]
		public AsyncMenuHandle OverviewHubMenu;

		public MenuBackgroundUI MenuBackgroundUI;

		public GameItemMenuSwatchMenuUI GameItemMenuSwatchMenuUI;

		public GameItemInspectorSwatchMenuUI GameItemInspectorSwatchMenuUI;

		public RadioUI RadioUI;

		public StaffHeldMenu StaffHeldMenu;

		public TrainingMenu TrainingMenu;

		public ResearchMenu ResearchMenu;

		public LoanMenu LoanMenu;

		[NonSerialized]
		public AsyncMenuHandle CourseManagementMenu;

		public MarketingMenu MarketingMenu;

		public CreateTemplateMenu CreateTemplateMenu;

		[NonSerialized]
		public AsyncMenuHandle InboxMenu;

		public InboxTrayUI InboxTray;

		public Transform FakeCursor;

		public ZoningMenu ZoningMenu;

		public CareerHubMenu CareerHubMenu;

		public UIOffscreenObjectTracker OffscreenTracker;

		public VideoTutorialMenu VideoTutorialMenu;

		public EndOfYearContainerUI EndOfYearContainerUI;

		public StartNewYearMenu StartNewYearMenu;

		public LeaderboardUI LeaderboardUI;

		[NonSerialized]
		public AsyncMenuHandle PauseMenu;

		[SerializeField]
		[FormerlySerializedAs("_pauseMenuPrefab")]
		private AsyncMenuSpawner _pauseMenuPrefabSpawner;

		[SerializeField]
		private AsyncMenuSpawner _awardsScreenPrefabSpawner;

		[SerializeField]
		private AsyncMenuSpawner _overviewHubMenuPrefabSpawner;

		[SerializeField]
		private AsyncMenuSpawner _inboxMenuPrefabSpawner;

		[SerializeField]
		private AsyncMenuSpawner _courseManagementMenuPrefabSpawner;

		[SerializeField]
		private AsyncMenuSpawner _timetableMenuPrefabSpawner;

		[SerializeField]
		private InputDeviceFilterComponent[] _levelUIPrompts;

		/// <summary>
		/// Filled only by Preload. Until Preload runs it is null, and SetVisible then skips
		/// enabling or disabling raycasters.
		/// </summary>
		private GraphicRaycaster[] _raycasters;

		private bool _wasVisible;

		private HUDManager _hudManager;

		/// <summary>
		/// Setting this stops the timeline's PauseForSetup event from redoing the one-time work and
		/// adding duplicate timeline subscriptions. Destroy clears it so that a later Setup runs in
		/// full again.
		/// </summary>
		private bool _hasBeenSetup;

		private const string TIMELINE_VISIBLE = "TimelineVisible";

		/// <summary>
		/// Read here only in SetVisible. While it is zero, every visibility change hides the build
		/// menu instantly.
		/// </summary>
		private int _hideCount;

		/// <summary>
		/// Starts false. A first SetVisible(false) therefore does nothing, and the first
		/// SetVisible(true) applies all of its changes.
		/// </summary>
		public bool IsVisible { get; private set; }

		/// <summary>
		/// Kept in a field so OnDestroy can remove the same delegate instance; an inline lambda
		/// could not be unsubscribed.
		/// </summary>
		private UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, LoadSceneMode> _onSceneLoaded;

		/// <summary>
		/// Unity calls this before Setup. The sceneLoaded handler added here is removed in OnDestroy,
		/// so it does not outlive this LevelUI instance.
		/// </summary>
		private void Awake()
		{
			CutsceneManager.Debug_printCutsceneStackHistory = false;
			SaveData.LoadOrCreateTutorialSave();
			Localize.Translate(NonHideableRoot.transform);
			HubMenuUI.UpdateCareerButtonState();
			CareerHubMenu.TryInit(wasShown: false);
			// Runs on every scene load while this instance lives, not only the load that created
			// it.
			_onSceneLoaded = delegate
			{
				if (!(UnityEngine.Object.FindObjectOfType<MenuManager>() == null))
				{
					StartMenu componentInParent = MenuManager.Instance.GetComponentInParent<StartMenu>();
					if (componentInParent != null)
					{
						// Delegate.Combine appends to the StartMenu's existing OnMenuDestroy
						// callbacks instead of replacing them. Each scene load that finds a
						// MenuManager with a StartMenu parent adds one more copy.
						componentInParent.OnMenuDestroy = (Action)Delegate.Combine(componentInParent.OnMenuDestroy, new Action(delegate
						{
							if (LevelScene.Instance == null)
							{
								LevelScene.SetToTips();
							}
							TransitionScene.Instance.BlackScreen.Hide();
							TransitionScene.Instance.OutLineStatic.StopAndHide();
						}));
					}
				}
				if (!(VideoTutorialMenu == null))
				{
					VideoTutorialMenu.LoadThumbnails();
				}
				// The manager is created only when none exists. DontDestroyOnLoad keeps it across
				// later loads, so later loads skip this branch and the tracking popup.
				if (UserTrackingManager.Instance == null)
				{
					GameObject gameObject = ResourceController.Instantiate("UserTrackingManager");
					gameObject.name = "UserTrackingManager";
					UserTrackingManager component = gameObject.GetComponent<UserTrackingManager>();
					component.Init();
					UnityEngine.Object.DontDestroyOnLoad(gameObject);
					if (GameProfile.Instance.request_userTrackedPopup)
					{
						UserTrackingManager.UtPopup(EUserTrackingPopupType.StatisticsSetting);
					}
				}
			};
			SceneManager.sceneLoaded += _onSceneLoaded;
		}

		private void OnDestroy()
		{
			SceneManager.sceneLoaded -= _onSceneLoaded;
		}

		/// <summary>
		/// Each yield waits for the previous asset load to finish, so the six menu assets load one
		/// after another. The raycaster cache is filled before the first yield.
		/// </summary>
		public IEnumerator Preload()
		{
			_raycasters = Canvas.GetComponentsInChildren<GraphicRaycaster>();
			yield return _pauseMenuPrefabSpawner.LoadAssetAsync();
			yield return _overviewHubMenuPrefabSpawner.LoadAssetAsync();
			yield return _inboxMenuPrefabSpawner.LoadAssetAsync();
			yield return _courseManagementMenuPrefabSpawner.LoadAssetAsync();
			yield return _timetableMenuPrefabSpawner.LoadAssetAsync();
			yield return _awardsScreenPrefabSpawner.LoadAssetAsync();
		}

		public void Setup()
		{
			// Sits above the guard, so the offscreen tracker is hidden on every Setup call,
			// including repeats.
			OffscreenTracker.HideImmediately();
			if (_hasBeenSetup)
			{
				return;
			}
			_hasBeenSetup = true;
			// The hideable part of the HUD starts inactive; SetHideableRootEnabled turns it back
			// on.
			HideableRoot.SetActive(value: false);
			InputDeviceFilterComponent[] levelUIPrompts = _levelUIPrompts;
			for (int i = 0; i < levelUIPrompts.Length; i++)
			{
				// Brings each input prompt in line with whichever device was used last, so it
				// matches before any device-change event arrives.
				levelUIPrompts[i].HandleDeviceChange(InputDeviceManager.LastDevice);
			}
			HubMenuUI.Setup();
			CursorHoldUI.Init();
			FinanceUI.Setup();
			GameProfile instance = GameProfile.Instance;
			// Setup is subscribed to PauseForSetup here. The _hasBeenSetup guard above keeps that
			// re-entry from subscribing twice.
			LevelScene.Instance.GameTimeline.OnPauseForSetup += OnTimelinePauseForSetup;
			LevelScene.Instance.GameTimeline.OnSetVisible += OnTimelineSetVisible;
			// Fires the balance and score notifications once so listeners get the current values
			// without waiting for a change.
			MoneyManager.NotifyBalanceChanged();
			ScoreManager.NotifyScoreChanged();
			if (MenuManager.InStartMenu)
			{
				ObjectivesUI.ShowContinueButton();
			}
			// In the tutorial, study groups are unlocked before UnlockFromCampusLevel runs.
			// Outside the tutorial, an empty handler is attached to the campus-goals event.
			if (!instance.IsTutorial)
			{
				ObjectivesUI.OnAllCampusGoalsComplete += delegate
				{
				};
			}
			else
			{
				instance.unlocked_studyGroups = true;
			}
			instance.UnlockFromCampusLevel();
		}

		/// <summary>
		/// Undoes Setup. It clears cached notifications and the spawned menus, removes the timeline
		/// subscriptions and resets the guard.
		/// </summary>
		public void Destroy()
		{
			NotificationsManager.Instance.ClearCachedNotifications();
			LevelUI.ClearMenusAndCleanup(InboxMenu, PauseMenu, OverviewHubMenu, CourseManagementMenu, RadioUI);
			_ = GameProfile.Instance;
			LevelScene.Instance.GameTimeline.OnPauseForSetup -= OnTimelinePauseForSetup;
			LevelScene.Instance.GameTimeline.OnSetVisible -= OnTimelineSetVisible;
			_hasBeenSetup = false;
		}

		public bool HideableRootEnabled => HideableRoot.activeInHierarchy;

		public void SetHideableRootEnabled(bool bEnabled)
		{
			HideableRoot.SetActive(bEnabled);
		}

		private void OnAnselActive(bool active)
		{
			SetVisible(!active);
		}

		private void Update()
		{
			UpdateShortcuts(LevelScene.Instance.CutsceneManager);
			UpdateEndOfYearContainer();
		}

		/// <summary>
		/// The first quick button takes priority and opens the hub menu. The finance panel is
		/// toggled only when that button was not pressed, the simulation is not ticking and the
		/// tutorial allows menus.
		/// </summary>
		private void UpdateShortcuts(CutsceneManager cutsceneManager)
		{
			if (LevelScene.Instance.InputManager.GetButtonDown(InputManager.MappableInput.UI_QUICK_BUTTON_1, InputManager.ActionGroup.STANDARD))
			{
				HubMenuUI.menu.OpenMenu();
			}
			else
			{
				if (!LevelScene.Instance.InputManager.GetButtonDown(InputManager.MappableInput.Finance, InputManager.ActionGroup.STANDARD))
				{
					return;
				}
				_ = LevelScene.Instance.InspectorManager.MenuIsOpen;
				if (!LevelScene.Instance.SimulationEventManager.Ticking && TutorialManager.Instance.canOpenMenus)
				{
					// The sound is chosen from the state before the toggle: expand when the panel
					// is inactive, collapse when it is active.
					if (!FinanceUI.IsActive.Value)
					{
						SoundManager.PlaySound(SoundManager.out_campus_campus_financeExpand);
					}
					else
					{
						SoundManager.PlaySound(SoundManager.out_campus_campus_financeCollapse);
					}
					FinanceUI.SetActive(!FinanceUI.IsActive.Value);
				}
			}
		}

		private void UpdateEndOfYearContainer()
		{
		}

		private void OnTimelinePauseForSetup(Timeline.Events.PauseForSetup e)
		{
			Setup();
		}

		private void OnTimelineSetVisible(Timeline.Events.SetVisible e)
		{
			SetVisible(visible: true);
		}

		/// <summary>
		/// Does nothing when the requested state matches IsVisible, so repeated calls neither
		/// reopen menus nor replay animator changes.
		/// </summary>
		public void SetVisible(bool visible)
		{
			if (IsVisible == visible)
			{
				return;
			}
			IsVisible = visible;
			if (_raycasters != null)
			{
				GraphicRaycaster[] raycasters = _raycasters;
				for (int i = 0; i < raycasters.Length; i++)
				{
					// Disabling raycasters stops clicks reaching any UI under the canvas while the
					// HUD is hidden.
					raycasters[i].enabled = visible;
				}
			}
			// The same bool name is held in TIMELINE_VISIBLE. Changing one without the other would
			// leave the animator parameter unset.
			Animator.SetBool("TimelineVisible", visible);
			if (visible) TimelineUI.OpenMenu(); else TimelineUI.CloseMenu();
			// Hiding closes the inspector, its power panel and the finance panel. Showing reopens
			// the inspector's right menu only if the inspector manager reports a menu open, and
			// otherwise closes it.
			if (!visible)
			{
				InspectorUI.Close();
				InspectorUI.InspectorPowerPanel.Close();
				FinanceUI.SetActive(state: false);
			}
			else if (LevelScene.Instance.InspectorManager.MenuIsOpen.Value)
			{
				InspectorUI.SetRightMenu();
			}
			else
			{
				InspectorUI.Close();
			}
			// Runs for both states, so the objectives menu is opened whether the HUD is being
			// shown or hidden.
			ObjectivesUI.OpenMenu();
			if (_hideCount == 0)
			{
				BuildMenuUI.menu.Hide(instant: true);
			}
			// The campus event menu is closed on every visibility change, whichever way it goes.
			CampusEventMenu.Close();
		}
	}
}
