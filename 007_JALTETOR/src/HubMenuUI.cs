/*
 * Runs the hub side panel of management sub-menus. Each frame, UpdateInput reads device-specific
 * actions and routes them into TryOpenSubMenu, which dispatches to per-menu open, close and toggle
 * methods. OpenSubMenu is the shared state: ToggleMenu and ToggleSubMenu set it, and CloseSubMenu
 * clears it. Update reads it to slide _animationRectTransform left by its own width while a
 * sub-menu is open. Several build-menu opens go through CheckExecuteMenuToggle, which closes an
 * open sub-menu instead of opening, so TryOpenSubMenu closes first to make a single request open
 * the new menu. Awake subscribes to device and outliner events, and OnDestroy removes them
 * together with the course-menu device handler.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using I2.Loc;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using BELLENO;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Core.Entities;
using BELLENO.Core.Input;
using static BELLENO.Core.PlatformUtils;

using JALTETOR.UI;

using JALTETOR.BuildEvents.CursorMode;


using JALTETOR.CharacterEvents.Staff;

using JALTETOR.GameLevelEditor.LevelEditorEvents;


using UnityEngine.Assertions;

namespace JALTETOR
{
	public partial class HubMenuUI : MenuBase
	{
		/// <summary>
		/// The hub menu as the quick buttons drive it; submitting opens it.
		/// </summary>
		public HubMenuUI menu => this;

		/// <summary>
		/// Whether the career button is enabled: the career hub is reachable from a level.
		/// </summary>
		public bool CareerButtonEnabled { get; private set; }

		/// <summary>
		/// Recomputed only when called: false while in the main menu, true otherwise.
		/// </summary>
		public void UpdateCareerButtonState() => CareerButtonEnabled = !Game.IsMainMenu;

		/// <summary>
		/// The integer values double as indices into _subMenus through GetSubMenu, and tab paging
		/// in UpdateInput adds or subtracts 1 from them, so both the numbering and the order
		/// matter.
		/// </summary>
		public enum ESubMenu
		{
			/// <summary>
			/// The closed state; Update slides the panel back to its rest position whenever
			/// OpenSubMenu holds this value.
			/// </summary>
			None = 0,

			//left side buttons
			Hire = 1,
			Rooms = 2,
			Items = 3,
			Landscaping = 4,
			Courses = 5,
			Timetable = 6,
			StudentList = 7,
			StaffList = 8,
			TrainingList = 9,
			Overview = 10,
			LoanMenu = 11,
			ZoningMenu = 12,

			//other
			RoomCustomisation = 13, // does not open on mode button
			StaffCustomisation = 14,
			StudentCustomisation = 15, // does not open on mode button
			Overlay = 16,
			StaffJobAssignment = 17,
		}

#pragma warning disable 0649
		[Header("Buttons")]
		[SerializeField] private UIOptionCollection _buttonOptionCollection;
		[SerializeField] private UIButton _buttonHire;
		[SerializeField] private UIButton _buttonRooms;
		[SerializeField] private UIButton _buttonCourses;
		[SerializeField] private UIButton _buttonItems;
		[SerializeField] private UIButton _buttonLandscaping;
		[SerializeField] private UIButton _buttonStudentList;
		[SerializeField] private UIButton _buttonStaffList;
		[SerializeField] private UIButton _buttonTrainingList;
		[SerializeField] private UIButton _buttonStaffJobAssignment;
		[SerializeField] private UIButton _buttonMap;
		[SerializeField] private UIButton _buttonOverview;
		[SerializeField] private UIButton _buttonTimetable;
		[SerializeField] private UIButton _buttonLoanMenu;
		[SerializeField] private UIButton _buttonZoningMenu;
		/// <summary>
		/// Reset to off by Setup. UpdateInput flips it when the pause action is pressed while no
		/// menu, chat or held object is active.
		/// </summary>
		[SerializeField] private UIButton _buttonPause;

		[Header("Pings")]
		[SerializeField] private PingComponent _pingFocusGamepadGlyph;
		[SerializeField] private PingComponent _pingHire;
		[SerializeField] private PingComponent _pingRooms;
		[SerializeField] private PingComponent _pingItems;
		[SerializeField] private PingComponent _pingLandscaping;
		[SerializeField] private PingComponent _pingStudentsList;
		[SerializeField] private PingComponent _pingStaffList;
		[SerializeField] private PingComponent _pingOverview;
		[SerializeField] private PingComponent _pingTimetable;
		[SerializeField] private PingComponent _pingLoanMenu;
		[SerializeField] private PingComponent _pingZoningMenu;
		[SerializeField] private PingComponent _pingCourseMenu;
		/// <summary>
		/// Registered with the ping manager in Awake with the EPeopleJobs.Total count, unregistered
		/// in OnDestroy, and started or stopped by the staff arrival and leave handlers.
		/// </summary>
		[SerializeField] private PingComponent _pingPersonnelTab;
		[SerializeField] private PingComponent _pingCampusManagementTab;
		[SerializeField] private PingComponent _pingCourseManagementTab;

		/// <summary>
		/// Indexed directly by ESubMenu value, so it needs an entry at every value passed in; Awake
		/// already calls SetButtonEnabled(Overlay), so with Overlay = 16 the array must have at
		/// least 17 elements.
		/// </summary>
		[SerializeField] private HubMenuSubMenu[] _subMenus;
		[SerializeField] private HubMenuGlobalInputBar _globalInputBar;
		
		/// <summary>
		/// Tab order used for paging by IncrementTab and SetTab; RequestFirstTab opens element 0,
		/// so it must not be empty when that is called.
		/// </summary>
		[SerializeField] private HubMenuTab[] _menuTabs;

		[Header("Tabs")]
		[SerializeField] private HubMenuTab _courseMenuTab;
		[SerializeField] private HubMenuTab _personnelMenuTab;
		[SerializeField] private HubMenuTab _campusMenuTab;

		[Header("Animations")]
		[SerializeField] private RectTransform _animationRectTransform;
		/// <summary>
		/// Seconds for a full slide; Update divides by it each frame. It is overwritten from
		/// settings on every input device change, and a value of 0 makes the step infinite, so the
		/// panel jumps straight to its end.
		/// </summary>
		[SerializeField] private float _timeToAnimate;

		[Header("Gamepad")]
		[SerializeField] private GameObject _iconGamepadOpenMenu;
		[SerializeField] private GameObject _iconGamepadPageLeft;
		[SerializeField] private GameObject _iconGamepadPageRight;

		[Header("Tooltips")]
		[SerializeField] private VisualisationsUI _visualisationsUI;
#pragma warning restore 0649

		public ManagedEntity SelectedEntity { get; private set; }
		/// <summary>
		/// True when the child named "GameObject" under the visualisations panel is inactive;
		/// Transform.Find returns null when no such child exists, so that child must be present.
		/// </summary>
		public bool VisualisationsUIActive => !_visualisationsUI.transform.Find("GameObject").gameObject.activeSelf;

		public bool AnySubMenusOpen => OpenSubMenu != ESubMenu.None;
		// submenu currently opened via the hub menu
		public ESubMenu OpenSubMenu { get; private set; } = ESubMenu.None;

		/// <summary>
		/// Invoked by the map action only when no sub-menu is open; with one open, the same action
		/// closes all tabs instead.
		/// </summary>
		public Action OnMapButtonPressed;

		//if the hub ui is behind another screen then dont do input stuff
		private bool _isMenuVisible = true;
		public bool isMenuVisible => _isMenuVisible;
		/// <summary>
		/// Flipped by the gamepad SwitchView action, and forced on or off when the prompt device
		/// changes.
		/// </summary>
		public bool GamepadHasFocus { get; private set; } = true;

		private bool _hotkeyVisibilityOverride = true;
		/// <summary>
		/// Slide progress from 0 (panel at rest) to 1 (panel shifted by its full width), advanced
		/// in Update.
		/// </summary>
		private float _animationPercentage;
		private int _tabIndex;
		private bool _updateControllerGlyphs; //flag to check through Update if icons needs updating, as I2 is not threadsafe

		private PingManager _pingManager;
		private HUDManager _hudManager;
		/// <summary>
		/// Holds the handler added by the latest OpenCourseMenu so that it, and only it, can be
		/// removed later.
		/// </summary>
		private Action<ControllerType> _coursePromptDeviceChanged;

		/// <summary>
		/// The ping manager is only fetched when a personnel tab is assigned. _hudManager must be
		/// resolved before SetButtonEnabled reads OverlayMenu2D, so the Overlay button starts in
		/// the state of the staff-jobs feature.
		/// </summary>
		protected override void Awake()
		{
			
			if (_personnelMenuTab != null)
			{
				if (_pingManager == null)
				{
					_pingManager = PingManager.Instance;
				}

				_pingManager.Register(_pingPersonnelTab, (ushort)PeopleManager.EPeopleJobs.Total);
			}

			if (_hudManager == null)
			{
				_hudManager = HUDManager.Instance;
			}
			SetButtonEnabled(ESubMenu.Overlay, _hudManager.OverlayMenu2D.IsStaffJobsEnabled);
			
			// Both subscriptions are static events and are matched by removals in OnDestroy.
			InputManager.PromptDeviceChanged += OnInputDeviceChanged;

			EntityManager.OnOutlinerChange += FeatureSetup;
		}

		protected override void OnDestroy()
		{
			if (_pingPersonnelTab)
			{
				_pingManager.Unregister(_pingPersonnelTab, incrementKill: false);
			}


			InputManager.PromptDeviceChanged -= OnInputDeviceChanged;
			// Removing a null delegate is a no-op in C#, so this is harmless if the course menu
			// was never opened.
			InputManager.PromptDeviceChanged -= _coursePromptDeviceChanged;

			EntityManager.OnOutlinerChange -= FeatureSetup;
		}

		/// <summary>
		/// Puts the pause toggle back to off, re-enables the button options, and shows the staff
		/// job button only when the staff-jobs feature is on.
		/// </summary>
		public void Setup()
		{
			_buttonPause.isOn = false;
			_buttonOptionCollection.ReEnableOptions();
			_buttonStaffJobAssignment.gameObject.SetActive(HUDManager.Instance.OverlayMenu2D.IsStaffJobsEnabled);
		}

		/// <summary>
		/// Told by a child panel (the visualisations panel) when it is shown or hidden and when its
		/// focus changes; the hub keeps no state of its own for them.
		/// </summary>
		public void OnChildUIVisibilityChanged(bool visible)
		{
		}

		public void OnChildUIFocusChanged(UINavigationFocus focus)
		{
		}

		/// <summary>
		/// Only marks the hub as visible again, which re-enables the pause and close handling in
		/// UpdateInput.
		/// </summary>
		public override void OpenMenu()
		{
			_isMenuVisible = true;
		}

		/// <summary>
		/// Tabs are closed before event unregistration and before the base teardown, so open
		/// sub-menus and HUD 2D menus are hidden first.
		/// </summary>
		public override void Destroy()
		{
			CloseAllTabs();

			EventManager.Unregister(this);
			_isMenuVisible = false;

			base.Destroy();
		}

		/// <summary>
		/// The slide uses unscaled time, so it keeps its speed while the game is paused or
		/// time-scaled.
		/// </summary>
		protected override void Update()
		{
			base.Update();
			
			//update the animation
			//this makes sure that it happens at a set time no mater what else is happening in the world 
			if (Mathf.Abs(_animationPercentage - (OpenSubMenu == ESubMenu.None ? 0f : 1f)) > Mathf.Epsilon)
			{
				// The target is 0 or 1 depending on OpenSubMenu. For example, with _timeToAnimate
				// at 0.25 and 60 frames per second, each step is about 0.067, so a full slide
				// takes 15 frames.
				_animationPercentage = Mathf.MoveTowards(_animationPercentage, OpenSubMenu == ESubMenu.None ? 0f : 1f, Time.unscaledDeltaTime / _timeToAnimate);
				Vector2 from = new Vector2(0f, 0f);
				// The open position is the panel's own width to the left; because rect.width is
				// read each frame, a resized panel still ends flush.
				Vector2 to = new Vector2(-1f * _animationRectTransform.rect.width, 0f);
				_animationRectTransform.anchoredPosition = Vector2.Lerp(from, to, _animationPercentage);
			}
			else
			{
				//prevent unnecessary scrolling
				_animationRectTransform.anchoredPosition = OpenSubMenu == ESubMenu.None ? new Vector2(0f, 0f) : new Vector2(-1f * _animationRectTransform.rect.width, 0f);
			}

			//only update the icons here after the localisation language changed event has been handled
			if (_updateControllerGlyphs)
			{
				// Done here rather than in the device-change handler, so the icons are refreshed
				// on the main update after localisation has handled the change.
				RefreshPing();
				_updateControllerGlyphs = false;
			}
		}

		/// <summary>
		/// The delta is relative to the tab of the open sub-menu; with nothing open, IncrementTab
		/// does nothing.
		/// </summary>
		public void RequestTabChange(int delta)
		{
			IncrementTab(delta);
		}

		public void RequestFirstTab()
		{
			TryOpenSubMenu(_menuTabs[0].associatedSubMenu, false);
		}

		/// <summary>
		/// When a front tool UI is showing and no node tool is active, all hub input is skipped for
		/// the frame.
		/// </summary>
		public override void UpdateInput()
		{
			ToolUI mostFrontUI = ToolManager.Instance.GetMostFrontUI();
			if (ToolManager.Instance.GetNodeTool() == null && mostFrontUI != null)
			{
				return;
			}

			bool gamepad = InputManager.DeviceMatches(ControllerType.Gamepad);
			bool keyboardMouse = InputManager.DeviceMatches(ControllerType.KeyboardMouse);
			bool isBoundObjectBeingHeld = _hudManager != null && _hudManager.IsBoundObjectBeingHeld;

			// On a gamepad the cancel action pauses; on keyboard and mouse the pause action does.
			var sprintPauseAction = gamepad ? InputManager.CancelMenu : InputManager.PauseGame;
			//the sprint action is used to pause the game and close all the menus
			if (InputManager.GetKeyDown(sprintPauseAction) && isMenuVisible)
			{
				// Priority when pressed: a held object is dropped first, otherwise every tab,
				// blocking menu and chat panel is closed, and the game pause is toggled only when
				// none of these are active.
				bool isAnyMenuOpen = OpenSubMenu != ESubMenu.None || UIManager.Instance.AnyBlockingMenusOpen() || _hudManager.ChatBoxOpen ||
				                     isBoundObjectBeingHeld;
				if (isAnyMenuOpen)
				{
					if (isBoundObjectBeingHeld)
					{
						_hudManager.StopHoldingObject(false, false);
					}
					else
					{
						CloseAllTabs();
						UIManager.Instance.CloseAnyBlockingMenus();

						ChatControl chat = HUDManager.Instance.ChatControl;
						if (chat && chat.IsAnyPanelOpened())
						{
							chat.ClosePanel();
						}
					}
				}
				else
				{
					_buttonPause.isOn = !_buttonPause.isOn;
				}
			}

			// With keyboard and mouse, an open blocking menu stops everything below; a gamepad
			// carries on to the map, paging and shortcut handling.
			if (keyboardMouse)
			{
				if (UIManager.Instance.AnyBlockingMenusOpen())
				{
					return;
				}
			}

			var mapAction = gamepad ? InputManager.ToggleMenu : InputManager.ChangeMode;
			//open the 2d map
			if (InputManager.GetButtonDown(mapAction))
			{
				// While the view-tour button is held, the map action is ignored for this frame.
				if (InputManager.GetButton(InputManager.ViewTour))
				{
					return;
				}

				if (OpenSubMenu == ESubMenu.None)
				{
					OnMapButtonPressed?.Invoke();
				}
				else
				{
					CloseAllTabs();
				}
			}

			if (gamepad && InputManager.GetButtonDown(InputManager.SwitchView))
			{
				var newValue = !GamepadHasFocus;
				SetGamepadFocus(newValue);

				_buttonHire.isOn = false;
			}

			//skip to the next tab
			var nextTab = gamepad ? InputManager.PageRight : InputManager.NextLevel;
			// Paging steps through the raw enum values, and TryOpenSubMenu has no case for some of
			// them. For example, Overview (10) + 1 gives LoanMenu (11), which opens nothing; None
			// (0) - 1 gives -1, which also does nothing.
			if (!_globalInputBar.gameObject.activeSelf && InputManager.GetButtonDown(nextTab))
			{
				TryOpenSubMenu((ESubMenu)((int)OpenSubMenu + 1), false, true);
			}

			//open the previous tab
			var previousTab = gamepad ? InputManager.PageLeft : InputManager.PreviousLevel;
			if (!_globalInputBar.gameObject.activeSelf && InputManager.GetButtonDown(previousTab))
			{
				TryOpenSubMenu((ESubMenu)((int)OpenSubMenu - 1), false, true);
			}

			//raise and lower the camera with the scroll wheel
			if (keyboardMouse && !CameraManager.Instance.IsInOverhead && IsFuncUI(mostFrontUI) &&
			    Math.Abs(InputManager.GetAxis(InputManager.Scroll)) > 0.1f)
			{
				GameCameraController.Instance.RequestTransition(new OverheadCameraController());
			}

			var closeSubMenu = gamepad ? InputManager.CancelMenu : InputManager.EditorCancel;
			// An active tool menu that blocks menus gets the cancel key first; if it closes,
			// nothing else reacts this frame.
			if (keyboardMouse && _hudManager.GetActiveToolUI() is MenuBase menuBase)
			{
				if (menuBase.BlocksMenus && InputManager.GetKeyDown(closeSubMenu) && menuBase.AllowClosing())
				{
					if (menuBase.TryToClose(null, false))
					{
						return;
					}
				}
			}

			if (keyboardMouse && InputManager.GetKeyDown(closeSubMenu))
			{
				// With window history active and no sub-menu open, cancel is left to the window
				// history.
				if (UIWindowHistory.IsActive && OpenSubMenu == ESubMenu.None)
				{
					return;
				}

				if (isBoundObjectBeingHeld)
				{
					_hudManager.StopHoldingObject(false, false);
					return;
				}

				// No item menus open closes all tabs, and exactly one closes just the sub-menu;
				// with two or more, neither happens here.
				int itemMenuCount = UIManager.Instance.CountItemMenus();
				if (itemMenuCount == 0)
				{
					CloseAllTabs();
				}
				else if (itemMenuCount == 1)
				{
					CloseSubMenu(false);
				}

				if (UIManager.Instance.AnyBlockingMenusOpen())
				{
					return;
				}
			}
			
			// On a non-keyboard device, the corporate-window prompt together with the held
			// modifier opens the developer console, even if it is inactive in the scene.
			if (!keyboardMouse && InputManager.GetChangePrompt(InputManager.CorporateWindow) && NamedInputAction.ModifierHeld("CommandKeyGamepad"))
			{
				FindAnyObjectByType<DeveloperConsoleController>(FindObjectsInactive.Include)?.OpenConsole();
			}


			// Each tab-group shortcut opens the first sub-menu of its group, and only while that
			// group's tab is active and no object is held.
			var personnelMenuInput = ESubMenu.Hire;
			var campusManagementMenuInput = ESubMenu.Rooms;
			var courseManagementMenuInput = ESubMenu.Courses;

			//open the different menus
			if (InputManager.GetButtonDown(InputManager.PersonnelMenu) && !isBoundObjectBeingHeld && _personnelMenuTab.isActiveAndEnabled)
			{
				TryOpenSubMenu(personnelMenuInput, false);
			}

			if (InputManager.GetButtonDown(InputManager.CampusManagement) && !isBoundObjectBeingHeld && _campusMenuTab.isActiveAndEnabled)
			{
				TryOpenSubMenu(campusManagementMenuInput, false);

			}

			if (InputManager.GetButtonDown(InputManager.CourseManagement) && !isBoundObjectBeingHeld && _courseMenuTab.isActiveAndEnabled)
			{
				TryOpenSubMenu(courseManagementMenuInput, false);
			}
		}

		/// <summary>
		/// Looks up the tab position of the open sub-menu and offsets it by the direction.
		/// </summary>
		private void IncrementTab(int direction)
		{
			if (OpenSubMenu == ESubMenu.None)
			{
				return;
			}

			var index = FindTabIndex(OpenSubMenu);
			SetTab(direction + index, index);
		}

		/// <summary>
		/// Out-of-range indices are ignored rather than wrapped. For example, with 3 tabs, being on
		/// index 2 and stepping +1 gives 3, which does nothing; re-selecting the current tab also
		/// does nothing.
		/// </summary>
		private void SetTab(int index, int currentTabIndex)
		{
			if (index >= _menuTabs.Length || index < 0)
			{
				return;
			}

			var tab = _menuTabs[index];

			if (currentTabIndex == index)
			{
				return;
			}

			TryOpenSubMenu(tab.associatedSubMenu, false);
		}

		/// <summary>
		/// Clears the open sub-menu and hides the HUD 2D menus, then selects menu 0.
		/// </summary>
		public void CloseAllTabs()
		{
			CloseSubMenu(true);
			SelectMenu(0);
		}

		/// <summary>
		/// Closes everything first, so the timetable customisation menus open on a cleared hub.
		/// </summary>
		public void OpenTimetables()
		{
			CloseAllTabs();
			OpenTimetableCustomisationMenus();
		}

		private void ToggleHireMenu()
		{
			if (OpenSubMenu == ESubMenu.Hire)
			{
				CloseHireMenu();
				return;
			}

			OpenHireMenu();
		}

		/// <summary>
		/// Does nothing unless Hire is the recorded sub-menu; otherwise it asks the HUD manager to
		/// hide the hire menu.
		/// </summary>
		public void CloseHireMenu()
		{
			if (OpenSubMenu != ESubMenu.Hire)
			{
				return;
			}

			_hudManager.ToggleHireMenu(false);
		}

		/// <summary>
		/// Already open returns without change. Otherwise the open goes through
		/// CheckExecuteMenuToggle, so a call made while another sub-menu is open closes that
		/// sub-menu instead.
		/// </summary>
		public void OpenRoomMenu(bool skipCancelPrompt)
		{
			if (OpenSubMenu == ESubMenu.Rooms)
			{
				return;
			}

			CheckExecuteMenuToggle(() => ToggleMenu<RoomMenu>(ESubMenu.Rooms));
		}
		
		private void ToggleRoomMenu()
		{
			if (OpenSubMenu == ESubMenu.Rooms)
			{
				CloseRoomMenu(false);
				return;
			}

			OpenRoomMenu(true);
		}

		/// <summary>
		/// Closes by switching off the Rooms layout on the build menu; OpenSubMenu itself is not
		/// reset here.
		/// </summary>
		public void CloseRoomMenu(bool skipCancelPrompt)
		{
			if (OpenSubMenu != ESubMenu.Rooms)
			{
				return;
			}

			UIManager.Instance.GetMenu<BuildMenu>().SetMenu(BuildLayout.ELayoutType.Rooms, false);
		}

		/// <summary>
		/// Unlike the other open methods, calling this while Landscaping is open switches the
		/// landscape layout off instead of returning.
		/// </summary>
		public void OpenLandscapeMenu(ManagedEntity selectedEntity, bool skipCancelPrompt)
		{
			if (OpenSubMenu == ESubMenu.Landscaping)
			{
				UIManager.Instance.GetMenu<BuildMenu>().SetMenu(BuildLayout.ELayoutType.Landscape, false);
				return;
			}

			CheckExecuteMenuToggle(() => ToggleMenu<LandscapeMenu>(ESubMenu.Landscaping));
		}

		public void OpenItemMenu(ManagedEntity selectedEntity, bool skipCancelPrompt)
		{
			if (OpenSubMenu == ESubMenu.Items)
			{
				return;
			}

			CheckExecuteMenuToggle(() => ToggleMenu<ItemMenu>(ESubMenu.Items));
		}

		public void CloseItemMenu(bool skipCancelPrompt)
		{
			if (OpenSubMenu != ESubMenu.Items)
			{
				return;
			}

			UIManager.Instance.GetMenu<BuildMenu>().SetMenu(BuildLayout.ELayoutType.Items, false);
		}

		private void ToggleItemMenu()
		{
			if (OpenSubMenu == ESubMenu.Items)
			{
				CloseItemMenu(false);
				return;
			}

			OpenItemMenu(null, true);
		}

		/// <summary>
		/// Calling this again while open behaves like a close, through the build menu layout.
		/// </summary>
		private void ToggleLandscapeMenu()
		{
			if (OpenSubMenu == ESubMenu.Landscaping)
			{
				UIManager.Instance.GetMenu<BuildMenu>().SetMenu(BuildLayout.ELayoutType.Landscape, false);
				return;
			}

			OpenLandscapeMenu(null, true);
		}

		public void OpenRoomCustomisationMenu(bool skipCancelPrompt)
		{
			if (OpenSubMenu == ESubMenu.RoomCustomisation)
			{
				return;
			}

			CheckExecuteMenuToggle(() => ToggleMenu<RoomCustomisationMenu>(ESubMenu.RoomCustomisation));
		}

		public void ToggleRoomCustomisationMenu()
		{
			if (OpenSubMenu == ESubMenu.RoomCustomisation)
			{
				CloseRoomCustomisationMenu();
				return;
			}

			OpenRoomCustomisationMenu(true);
		}

		/// <summary>
		/// Only closes when RoomCustomisation is the recorded sub-menu.
		/// </summary>
		public void CloseRoomCustomisationMenu()
		{
			if (OpenSubMenu != ESubMenu.RoomCustomisation)
			{
				return;
			}

			UIManager.Instance.CloseMenu<RoomCustomisationMenu>();
		}

		public void OpenStaffCustomisationMenu(StaffInstance staff)
		{
			if (OpenSubMenu == ESubMenu.StaffCustomisation)
			{
				return;
			}

			// The order matters: the customisation menu must be opened before GetMenu returns it
			// for retargeting. ToggleStaffCustomisationMenu passes a null staff, which opens the
			// menu with no staff member targeted.
			CheckExecuteMenuToggle(() =>
			{
				ToggleMenu<StaffCustomisationMenu>(ESubMenu.StaffCustomisation);
				StaffCustomisationMenu menu = UIManager.Instance.GetMenu<StaffCustomisationMenu>();

				
				menu.ChangeType(CustomisationSceneController.KoaType.Staff, null);

				StaffCustomisableTarget target = staff != null ? staff.GetComponent<StaffCustomisableTarget>() : null;
				menu.ChangeTarget(target); 
			});
		}

		/// <summary>
		/// The student is dereferenced without a check, so callers must pass a student. Type and
		/// target are set after the menu opens, because GetMenu must return the opened instance.
		/// </summary>
		public void OpenStudentCustomisationMenu(StudentInstance student)
		{
			if (OpenSubMenu == ESubMenu.StudentCustomisation)
			{
				return;
			}

			CheckExecuteMenuToggle(() =>
			{
				ToggleMenu<StudentCustomisationNewMenu>(ESubMenu.StudentCustomisation);
				StudentCustomisationNewMenu menu = UIManager.Instance.GetMenu<StudentCustomisationNewMenu>();
				StudentCustomisableTarget target = student.GetComponent<StudentCustomisableTarget>();

				menu.ChangeType(CustomisationSceneController.KoaType.Student, null);
				menu.ChangeTarget(target);
			});
		}

		public void ToggleStaffCustomisationMenu()
		{
			if (OpenSubMenu == ESubMenu.StaffCustomisation)
			{
				CloseStaffCustomisationMenu();
				return;
			}

			OpenStaffCustomisationMenu(null);
		}

		public void CloseStaffCustomisationMenu()
		{
			if (OpenSubMenu != ESubMenu.StaffCustomisation)
			{
				return;
			}

			UIManager.Instance.CloseMenu<StaffCustomisationMenu>();
		}

		/// <summary>
		/// Acts only while the Overlay sub-menu is open and no blocking menu or chat box is open;
		/// passing true changes nothing here.
		/// </summary>
		public void SetOverlays(bool set)
		{
			if (OpenSubMenu != ESubMenu.Overlay)
			{
				return;
			}

			if (UIManager.Instance.AnyBlockingMenusOpen())
			{
				return;
			}

			if (HUDManager.Instance.ChatBoxOpen)
			{
				return;
			}

			if (!set)
			{
				CloseSubMenu(true);
			}
		}

		/// <summary>
		/// Fetched from the tool manager on every call rather than cached.
		/// </summary>
		private static AsyncMenuHandle GetCourseMenu()
		{
			return ToolManager.Instance.GetTool<CourseMenu>();
		}

		private void ToggleCourseMenu()
		{
			// Opening closes the current sub-menu first. If the course menu is still loading its
			// assets, the open is deferred to its OnLoaded event.
			if (OpenSubMenu != ESubMenu.Courses)
			{
				CloseSubMenu(true);

				if (!GetCourseMenu().GetLoadingAssets.IsLoading())
				{
					OpenCourseMenu();
				}
				else
				{
					GetCourseMenu().OnLoaded += (_, __) => OpenCourseMenu();
				}
				return;
			}

			// With Courses already open, a second request asks the course menu to force-close its
			// interactions.
			GetCourseMenu().HandleForceCloseInteractions();
		}

		/// <summary>
		/// The tool must really be a CourseMenu, which the assertion checks. Its gamepad state is
		/// set once now and again on every prompt-device change.
		/// </summary>
		private void OpenCourseMenu()
		{
			CourseMenu menu = GetCourseMenu() as CourseMenu;
			
			Assert.IsNotNull(menu);
			menu.SetupListeners();
			Action initState = () => menu.GamepadMenu(InputManager.PromptDevice == ControllerType.Gamepad);
			initState();
			// The handler added by the previous open is kept so it can be removed; the static
			// event holds only the latest one.
			InputManager.PromptDeviceChanged -= _coursePromptDeviceChanged;
			_coursePromptDeviceChanged = _ => initState();
			InputManager.PromptDeviceChanged += _coursePromptDeviceChanged;

			HUDManager.Instance.CloseBlockingMenus();

			var transform = ((GraphicElement)menu).transform;
			// Reparenting under the animated rect makes the course menu slide with the panel;
			// passing false keeps its local layout values.
			transform.SetParent(_animationRectTransform, false);
			SetButtonEnabled(ESubMenu.Timetable, true);

			ToggleSubMenu(ESubMenu.Courses);
		}

		/// <summary>
		/// Reverses OpenCourseMenu: listeners are removed, and the menu is put back under the tool
		/// manager and deactivated.
		/// </summary>
		private void CloseCourseMenu()
		{
			CourseMenu menu = GetCourseMenu() as CourseMenu;
		
			Assert.IsNotNull(menu);
			menu.RemoveListeners();

			var transform = ((GraphicElement)menu).transform;
			transform.SetParent(ToolManager.Instance.transform, false);
			transform.gameObject.SetActive(false);
		}

		/// <summary>
		/// None only clears the state. A different value records it and shows that entry of
		/// _subMenus with OnSubMenuClosed as the close callback. The same value closes through
		/// CloseSubMenu, which re-enters here with None and stops.
		/// </summary>
		private void ToggleSubMenu(ESubMenu subMenu)
		{
			if (subMenu == ESubMenu.None)
			{
				OpenSubMenu = ESubMenu.None;
				return;
			}

			if (OpenSubMenu != subMenu)
			{
				OpenSubMenu = subMenu;
				_subMenus[(int)subMenu].SetVisible(true, true, OnSubMenuClosed);
				return;
			}

			CloseSubMenu(false);
		}

		/// <summary>
		/// Besides clearing the sub-menu, this hides the Personnel, Campus and Landscape HUD menus
		/// every time.
		/// </summary>
		private void CloseSubMenu(bool skipCancelPrompt)
		{
			ToggleSubMenu(ESubMenu.None);

			_hudManager.ToggleMenu(AbstractMenu2D.MenuType.Personnel, false);
			_hudManager.ToggleMenu(AbstractMenu2D.MenuType.Campus, false);
			_hudManager.ToggleMenu(AbstractMenu2D.MenuType.Landscape, false);
		}

		#region Sub-menu methods

		
		public void TryOpenSubMenu(ESubMenu subMenu, bool skipCancelPrompt, bool skipVisibilityKBMCheck = false)
		{
			// If a KBM-only menu icon is clicked, unhide the HUD in case KBM hotkeys are disabled
			if (skipVisibilityKBMCheck == false)
			{
				bool isKbmOnlyMenu =
					subMenu == ESubMenu.StaffList ||
					subMenu == ESubMenu.StudentList ||
					subMenu == ESubMenu.Timetable ||
					subMenu == ESubMenu.RoomCustomisation ||
					subMenu == ESubMenu.StudentCustomisation;

				if (isKbmOnlyMenu && SettingsManager.Instance.RetrieveSetting(SettingName.ShowHUD, 0) == 0)
				{
					_hudManager.SetHUDVisibility(true);
				}
			}
			

			// Values without a case (None, TrainingList, LoanMenu, ZoningMenu, the customisation
			// entries and Overlay) do nothing here.
			switch (subMenu)
			{
				case ESubMenu.Hire:
					CloseSubMenu(skipCancelPrompt);
					ToggleHireMenu();
					break;
				case ESubMenu.Rooms:
					CloseSubMenu(skipCancelPrompt);
					ToggleRoomMenu();
					break;
				case ESubMenu.Items:
					CloseSubMenu(skipCancelPrompt);
					ToggleItemMenu();
					break;
				case ESubMenu.Landscaping:
					CloseSubMenu(skipCancelPrompt);
					ToggleLandscapeMenu();
					break;
				case ESubMenu.Courses:
					CloseSubMenu(skipCancelPrompt);
					ToggleCourseMenu();
					break;
				case ESubMenu.Timetable:
					var timeTableMenu = UIManager.Instance.GetMenu<TimetableMenu>();
					bool isOpen = UIManager.Instance.IsMenuPicked(timeTableMenu);
					// With skipCancelPrompt set and the timetable already picked, nothing happens.
					// Unlike the list cases, the sub-menu is closed only when the timetable is
					// about to open.
					if (!skipCancelPrompt || !isOpen)
					{
						CloseSubMenu(true);
						UIManager.Instance.OpenMenu<TimetableMenu>();
					}
					break;
				case ESubMenu.StudentList:
					CloseSubMenu(skipCancelPrompt);
					var studentListMenu = UIManager.Instance.GetMenu<StudentListMenu>();
					bool isStudentListMenuOpen = UIManager.Instance.IsMenuPicked(studentListMenu);
					if (!skipCancelPrompt || !isStudentListMenuOpen)
					{
						UIManager.Instance.OpenMenu<StudentListMenu>();
					}
					break;
				case ESubMenu.StaffList:
					CloseSubMenu(skipCancelPrompt);
					var staffListMenu = UIManager.Instance.GetMenu<StaffListMenu>();
					bool isStaffListMenuOpen = UIManager.Instance.IsMenuPicked(staffListMenu);
					if (!skipCancelPrompt || !isStaffListMenuOpen)
					{
						UIManager.Instance.OpenMenu<StaffListMenu>();
					}
					break;
				case ESubMenu.Overview:
					CloseSubMenu(skipCancelPrompt);
					var overviewMenu = UIManager.Instance.GetMenu<OverviewMenu>();
					bool isOverviewMenuOpen = UIManager.Instance.IsMenuPicked(overviewMenu);
					if (!skipCancelPrompt || !isOverviewMenuOpen)
					{
						UIManager.Instance.OpenMenu<OverviewMenu>();
					}
					break;
				case ESubMenu.StaffJobAssignment:
					// Acts only in a frame where the staff job assignment button went down, so
					// calls from outside input handling do nothing.
					if (InputManager.GetButtonDown(InputManager.StaffJobAssignment))
					{
						CloseSubMenu(skipCancelPrompt);
						var staffJobManagementMenu = UIManager.Instance.GetMenu<StaffJobManagementMenu>();
						bool isStaffJobManagementMenuOpen = UIManager.Instance.IsMenuPicked(staffJobManagementMenu);
						if (!skipCancelPrompt || !isStaffJobManagementMenuOpen)
						{
							UIManager.Instance.OpenMenu<StaffJobManagementMenu>();
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// The animation time is re-read from settings on every change. A gamepad disables the
		/// Overlay button and a keyboard and mouse re-enables it.
		/// </summary>
		private void OnInputDeviceChanged(ControllerType controllerType)
		{
			//only things that work for the whole tool ui
			_updateControllerGlyphs = true;
			_timeToAnimate = SettingsManager.Instance.GetMenuAnimationTime();
			switch (controllerType)
			{
				case ControllerType.Gamepad:
					GamepadMenu();
					GamepadHasFocus = true;
					SetButtonEnabled(ESubMenu.Overlay, false);
					_buttonHire.isOn = false;
					break;
				case ControllerType.KeyboardMouse:
					GamepadHasFocus = false;
					SetButtonEnabled(ESubMenu.Overlay, true);
					break;
			}
		}

		/// <summary>
		/// Stores the flag and pushes it to every tab.
		/// </summary>
		public void SetHotkeyVisibility(bool visible)
		{
			_hotkeyVisibilityOverride = visible;
			for (int i = 0; i < _menuTabs.Length; i++)
			{
				_menuTabs[i].SetHotkeyVisibility(visible);
			}
		}

		public void SetGamepadFocus(bool focusOn)
		{
			GamepadHasFocus = focusOn;
		}

		/// <summary>
		/// Tabs are closed before the base close so no sub-menu stays recorded as open.
		/// </summary>
		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{
			CloseAllTabs();

			base.CloseMenu(requestFrom);
		}

		/// <summary>
		/// Passed to each sub-menu's SetVisible; it only reselects menu 0 when a sub-menu is still
		/// recorded as open.
		/// </summary>
		private void OnSubMenuClosed([Optional] IHUDElement requester)
		{
			if (!AnySubMenusOpen)
			{
				return;
			}

			SelectMenu(0);
		}

		

		/// <summary>
		/// No bounds check: a value outside _subMenus throws IndexOutOfRangeException.
		/// </summary>
		public HubMenuSubMenu GetSubMenu(HubMenuUI.ESubMenu subMenu)
		{
			return _subMenus[(int)subMenu];
		}

		/// <summary>
		/// Turns on each tab whose associated sub-menu matches and turns off all others, so None
		/// turns off every tab not tied to None.
		/// </summary>
		private void UpdateButtonStates(ESubMenu subMenu)
		{
			for (int index = 0; index < _menuTabs.Length; index++)
			{
				HubMenuTab menuTab = _menuTabs[index];
				menuTab.SetState(subMenu == menuTab.associatedSubMenu);
			}
		}

		/// <summary>
		/// The action runs only when no sub-menu is recorded open; otherwise the call closes
		/// instead.
		/// </summary>
		private void CheckExecuteMenuToggle(Action executionAction)
		{
			// When icon is clicked off, close submenu
			if (OpenSubMenu != ESubMenu.None)
			{
				CloseSubMenu(true);
			}
			else
			{
				executionAction.Invoke();
			}
		}
		
		//general base code for opening any menu from this panel
		private void ToggleMenu<T>(ESubMenu subMenu) where T : MenuBase
		{
			// Clears any selection in both the ignored-menu selector and an active EntitySelector
			// tool, and resets SelectedEntity, so the new menu starts with nothing selected.
			ManagedEntityUIToolBase selector = GetMenuToIgnore();
			var otherSelector = ToolManager.Instance.GetActiveTool() as EntitySelector;
			if (selector != null || otherSelector != null)
			{
				if (selector)
				{
					selector.SelectEntity(null);
				}

				if (otherSelector)
				{
					otherSelector.SelectEntity(null);
				}

				SelectedEntity = null;
			}

			// Recorded before the menu opens; OnMenuClosed is registered as its close callback.
			OpenSubMenu = subMenu;

			UIManager.Instance.OpenMenu<T>(true, OnMenuClosed);
		}

		/// <summary>
		/// If the active tool UI is none of the seven listed menu types, everything is closed.
		/// Otherwise, tabs are closed only when that UI is a selection UI or not this UI.
		/// </summary>
		private void OnMenuClosed([Optional] IHUDElement requester)
		{
			if (_hudManager.GetActiveToolUI() is not (HireMenu or ItemMenu or RoomMenu or StudentCustomisationNewMenu or RoomCustomisationMenu or StaffCustomisationMenu or LandscapeMenu))
			{
				CloseAllTabs();
				return;
			}

			if (IsSelectionUI(_hudManager.GetActiveToolUI()) || NotThisUI(_hudManager.GetActiveToolUI()))
			{
				CloseAllTabs();
			}
		}

		/// <summary>
		/// Switches an existing removal preview to its 2D filter state and disables it; with no
		/// preview, nothing happens.
		/// </summary>
		private void SwitchTo2DView()
		{
			EntityRemovalPreview removalPreview = ToolManager.Instance.GetEntity<EntityRemovalPreview>();
			if (removalPreview != null)
			{
				removalPreview.RemovalFilter.SetIs3DViewState(false);
				removalPreview.Enable(false);
			}
		}

		/// <summary>
		/// Takes the top tooltip from the stack and clears its callbacks. The layout switch runs
		/// only when the tooltip invokes the toggled action; values other than Rooms, Items and
		/// Landscaping do nothing in it.
		/// </summary>
		public void ToggleCursorPlacementMode(ESubMenu menuType, bool enable)
		{
			BuildMenu menu = UIManager.Instance.GetMenu<BuildMenu>();
			LayoutTooltip layoutTooltip = LayoutTooltipStack.Instance.Pop();
			layoutTooltip.SetCallbacks(null);
			Action toggled = () =>
			{
				switch (menuType)
				{
					case ESubMenu.Rooms:
						menu.SetMenu(BuildLayout.ELayoutType.Rooms, enable);
						break;
					case ESubMenu.Items:
						menu.SetMenu(BuildLayout.ELayoutType.Items, enable);
						break;
					case ESubMenu.Landscaping:
						menu.SetMenu(BuildLayout.ELayoutType.Landscape, enable);
						break;
				}
			};
			layoutTooltip.SetData(LayoutTooltip.ETooltipLayoutType.CursorMode, "Menu.Main.Build.Place.Title", BuildTooltip.ShowType.OnFocus, toggled);
		}

		#endregion

		/// <summary>
		/// Applied only when the ShowHUD setting is 1, unless ignoreKBMCheck forces it.
		/// </summary>
		public void SetMenuVisibility(bool visible, bool ignoreKBMCheck = false)
		{
			if (SettingsManager.Instance.RetrieveSetting(SettingName.ShowHUD, 0) == 1 || ignoreKBMCheck == true)
			{
				gameObject.SetActive(visible);
			}
		}

		/// <summary>
		/// Disabling also sets the panel's visual state to Disabled. Enabling only re-enables the
		/// selectable and sets no visual state.
		/// </summary>
		public void SetButtonEnabled(HubMenuUI.ESubMenu subMenu, bool isEnabled = true)
		{
			HubMenuSubMenu menu = GetSubMenu(subMenu);
			menu.SelectablePanel.Selectable.enabled = isEnabled;
			if (!isEnabled)
			{
				menu.SelectablePanel.SetState(SelectableButton.State.Disabled);
			}
		}

		public bool IsButtonEnabled(HubMenuUI.ESubMenu subMenu)
		{
			HubMenuSubMenu menu = GetSubMenu(subMenu);
			return menu.SelectablePanel.Selectable.enabled;
		}

		/// <summary>
		/// Clears the sub-menu and hides the three HUD 2D menus, the same as CloseSubMenu.
		/// </summary>
		private void OnLevelEditorActivated(EditorActivation e)
		{
			OpenSubMenu = ESubMenu.None;

			ToggleSubMenu(ESubMenu.None);

			_hudManager.ToggleMenu(AbstractMenu2D.MenuType.Personnel, false);
			_hudManager.ToggleMenu(AbstractMenu2D.MenuType.Campus, false);
			_hudManager.ToggleMenu(AbstractMenu2D.MenuType.Landscape, false);
		}
		/// <summary>
		/// Refreshes every tab's key icon whatever the value is.
		/// </summary>
		private void RefreshTabPing(bool value)
		{
			RefreshPing();
		}

		/// <summary>
		/// Re-applies each tab's current key icon object, or null when a tab has none.
		/// </summary>
		public void RefreshPing()
		{
			for (int i = 0; i < _menuTabs.Length; i++)
			{
				_menuTabs[i].SetKeyIcon(_menuTabs[i].currentKeyIcon ? _menuTabs[i].currentKeyIcon.gameObject : null);
			}
		}

		/// <summary>
		/// A true value starts the ping and false stops it.
		/// </summary>
		private static void SetPing(PingComponent pingComponent, bool start)
		{
			if (start)
			{
				pingComponent.StartPing();
			}
			else
			{
				pingComponent.StopPing();
			}
		}


		/// <summary>
		/// The personnel tab pings only while the game timer runs; otherwise the ping is stopped.
		/// </summary>
		private void OnStaffArrived(Arrived e)
		{
			if (WorldManager.Instance.GameTimerRunning)
			{
				_pingPersonnelTab.StartPing();
			}
			else
			{
				_pingPersonnelTab.StopPing();
			}
		}

		/// <summary>
		/// Same rule as arrivals: ping while the game timer runs, stop otherwise.
		/// </summary>
		private void OnStaffLeave(Leave e)
		{
			if (WorldManager.Instance.GameTimerRunning)
			{
				_pingPersonnelTab.StartPing();
			}
			else
			{
				_pingPersonnelTab.StopPing();
			}
		}

		//means cursor state was modified by the user if this is running
		private void OnCursorModeChange(CursorModeChange e)
		{
			// Only the Started state reacts: it closes all tabs and force-closes course menu
			// interactions.
			if (e.state == CursorModeChange.State.Started)
			{
				CloseAllTabs();
				GetCourseMenu().HandleForceCloseInteractions();
			}
		}

		private void RefreshTrainingButton()
		{
			// Only applies in career student mode; in other modes the button is left as it is.
			if (GameModeManager.Instance.CurrentGameMode is not CareerStudentManager)
			{
				return;
			}
			int trainingCount = StudentManager.Instance.CareerMode.AssignmentManager.Assignments.GetTrainingRequests().Count;

			// Shown only when staff training is enabled and at least one training request exists.
			_buttonTrainingList.gameObject.SetActive(HUDManager.Instance.OverlayMenu2D.IsStaffTrainingEnabled && trainingCount > 0);
		}

		private void RefreshZoneButton()
		{
			bool active = HUDManager.Instance.OverlayMenu2D.IsAreaMappingEnabled;
			SetButtonEnabled(HubMenuUI.ESubMenu.ZoningMenu, active);

			// While zoning is off, the button also ignores pings.
			GetSubMenu(HubMenuUI.ESubMenu.ZoningMenu).SelectablePanel.Selectable.IgnorePing = !active;
		}
		
		/// <summary>
		/// Runs on every outliner change and replays each feature's state through OnFeatureUpdate;
		/// with no outliner manager, it logs an error and stops.
		/// </summary>
		private void FeatureSetup()
		{
			LevelOutlinerManager levelOutlinerManager = LevelOutlinerManager.Instance;
			if (!levelOutlinerManager)
			{
				Debug.LogError("There is no Level Outliner Manager in the Level!");
				return;
			}

			levelOutlinerManager.ForEachFeature(OnFeatureUpdate);
		}

		private void OnFeatureUpdate(GameFeatureSettings.Feature feature, bool isOn)
		{
			// Only the Overlays feature changes anything here, by enabling or disabling the
			// Overlay button.
			switch (feature)
			{
				case GameFeatureSettings.Feature.Overlays:
					SetButtonEnabled(ESubMenu.Overlay, isOn);
					break;
			}
		}

		/// <summary>
		/// Always true, so close requests from any HUD element are ignored.
		/// </summary>
		public override bool IgnoreCloseRequestFrom(IHUDElement element)
		{
			return true;
		}

	}
}
