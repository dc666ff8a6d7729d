/*
 * Drives the room-build side panel: it shows the active room's name, cost, capacity, minimum-size
 * state, validation errors and required-item slots, and turns confirm input into a
 * build-completion request. OpenMenu runs OnShowMenu, which subscribes to build, input and
 * prestige-widget events, refreshes the icon, capacity and cost, fills the required-item slots and
 * then sets the error display; CloseMenu and Destroy unsubscribe again. Every frame Update
 * advances the confirm fill, even while closed, and while open it also handles navigation,
 * floor-brush input, the gamepad ping timing and the cost text. Most values come from the static
 * BuildManager active room instance, build and definition, so a room build must be active while
 * the menu is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using JALTETOR.BuildEvents.Build;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.Universal;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;
using Localization = I2.Loc.LocalizationManager;

namespace JALTETOR
{
	public partial class BuildMenuUI : AnimatedMenuBase
	{
		/// <summary>
		/// The build menu as the level UI hides it.
		/// </summary>
		public BuildMenuUI menu => this;

		/// <summary>
		/// The non-instant path goes through this class's CloseMenu override, which also resets
		/// button looks, unregisters the mouse unlock element and removes listeners; the instant
		/// path calls the base class's immediate close instead.
		/// </summary>
		public void Hide(bool instant)
		{
			if (instant)
				CloseMenuImmediately();
			else
				CloseMenu();
		}

		/// <summary>
		/// The name used both to add and to destroy the complete button's ping object. Both calls
		/// must use the same string for the destroy to find the ping.
		/// </summary>
		private const string ButtonCompletePingName = "BuildButtonPing";

		[SerializeField]
		private TMP_Text _textRoomName = null;

		[SerializeField]
		private TMP_Text _textMinSize = null;

		[SerializeField]
		private TMP_Text _textRoomCapacity = null;

		[SerializeField]
		private TMP_Text _textRoomCost = null;

		[SerializeField]
		private UIButton _buttonComplete = null;

		[SerializeField]
		private UIButton _buttonCancel = null;

		[SerializeField]
		private GameObject _goMinSizeMetTickIcon = null;

		[SerializeField]
		private GameObject _goMaxCapacityPanel = null;

		[SerializeField]
		private Transform _rootMinSizeWarning = null;

		[SerializeField]
		private Image _imageMinSizeWarningBG = null;

		/// <summary>
		/// The warning background takes this colour when the room meets its minimum size, and
		/// _colMinSizeInvalid otherwise; ProcessValidForMinSizeTick makes the choice.
		/// </summary>
		[SerializeField]
		private Color _colMinSizeValid = Color.white;

		[SerializeField]
		private Color _colMinSizeInvalid = Color.red;

		[SerializeField]
		private Image _imageMinSizeBG = null;

		[SerializeField]
		private Image _imageMaxCapcityBG = null;

		[SerializeField]
		private Image _imageCostBG = null;

		[SerializeField]
		private Image _imageRoomIcon = null;

		/// <summary>
		/// Both the placed and the unplaced branches of the slot code set the slot background to
		/// this colour.
		/// </summary>
		[SerializeField]
		private Color _unplacedItemIconColour = Color.red;

		/// <summary>
		/// One slot in the required-items panel. _iconItemDefinition is filled in by
		/// SetupRequiredItems and RefreshRequiredItems, and OnRequiredItemButton reads it to know
		/// which item to place when the slot is clicked.
		/// </summary>
		[Serializable]
		private class RequiredItemUIElement
		{
			[SerializeField]
			public GameObject _panel;

			[SerializeField]
			public Image _imageBG;

			[SerializeField]
			public Image _imageIcon;

			[SerializeField]
			public GameObject _tick;

			[SerializeField]
			public GameObject _exclamationMark;

			[SerializeField]
			public UIButton _button;

			public GameItemDefinition _iconItemDefinition = null;
		}

		/// <summary>
		/// Slot i shows BuildItems entry i in list order. Entries beyond the slot count are not
		/// shown, and slots beyond the entry count are hidden.
		/// </summary>
		[SerializeField]
		private List<RequiredItemUIElement> _requiredItemUIElements = null;
		
		[SerializeField]
		private WidgetRoomPrestige _widgetRoomPrestige = null;

		[SerializeField]
		private PelteNiaLayoutGroup _layoutGroupRequired = null;

		[SerializeField]
		private Transform _rootInvalidItems = null;

		[SerializeField]
		private Transform _rootInvalidRoomSize = null;

		[SerializeField]
		private Transform _rootBlockedArrivalPoints = null;

		[SerializeField]
		private Transform _rootInvalidItemsExtRoom = null;

		[SerializeField]
		private Transform _rootInvalidItemsExtBuilding = null;

		[SerializeField]
		private Transform _rootAreaUnreachableRoom = null;

		[SerializeField]
		private Transform _rootAreaUnreachableBuilding = null;

		[SerializeField]
		private CanvasGroup _progressBarCanvasGroup = null;

		[SerializeField]
		private Image _imageConfirmBtnFill = null;

		/// <summary>
		/// Compared with the 0 to 1 confirm fill. The progress bar is shown once the fill passes
		/// this fraction while the button is held and the build is completable.
		/// </summary>
		[SerializeField]
		private float _progressBarFadeInPercent = 0.02f;

		[SerializeField]
		private float _progressBarFadeOutPercent = 0.02f;

		[SerializeField]
		private GameObject _consoleFinaliseRoomPrompt = null;

		[SerializeField]
		private InputDeviceFilterComponent _finaliseRoomPrompt = null;

		[SerializeField]
		private InputDeviceFilterComponent _closePrompt = null;

		/// <summary>
		/// Raised by the class's private OnFloorBrushModeUpdate method.
		/// </summary>
		public Action OnFloorBrushModeUpdated;
		/// <summary>
		/// Raised once on each open with the current completable flag.
		/// </summary>
		public Action<bool> OnBuildCompletableChanged;
		/// <summary>
		/// Raised on every frame by UpdateProgressBarVisibility, whether or not the value has
		/// changed.
		/// </summary>
		public Action<bool> OnBuildCompletableChangedDelayed;

		/// <summary>
		/// Starts as the InputManager singleton when the component is constructed. Setup can
		/// replace it, and later subscribe, unsubscribe and input reads use whichever manager is
		/// stored at that time.
		/// </summary>
		private InputManager _inputManager = InputManager.Instance;
		private CursorManager _cursorManager = null;
		private CursorModeRoomBuild _cursorMode = null;
		private CursorModeRoomBuild.FloorBrushMode _brushMode = CursorModeRoomBuild.FloorBrushMode.NotAllowed;

		/// <summary>
		/// Fixed in Awake from the serialized slot list. Every slot loop below is bounded by it, so
		/// slots added to the list after Awake are ignored.
		/// </summary>
		private int _numRequiredItemUIElements = 0;

		private float _currentCompleteProgress = 0.0f;
		private bool _fadeInProgressBar = false;
		private float _currentProgressBarFade = 0.0f;

		/// <summary>
		/// _isBuildCompletable is the flag that gates completion. _isBuildCompletableCurrent holds
		/// this frame's reading of the complete button's interactable state.
		/// _isBuildCompletableDelayed is true while the gamepad ping is waiting. A timer value of
		/// -1 marks the ping timer as idle.
		/// </summary>
		private bool _isBuildCompletable = false;
		private bool _isBuildCompletableCurrent = false;
		private bool _isBuildCompletableDelayed = false;
		private float _buildCompletableDelayTimer = -1.0f;

		/// <summary>
		/// Each holds the largest value shown so far. Starting at -1 means the first value of 0 or
		/// more triggers the ping.
		/// </summary>
		private int _textRoomCostCachedValue = -1;
		private int _textRoomCapacityCachedValue = -1;
		/// <summary>
		/// A working list shared by FilteredItemDefinition and IsRequiredItemsSlotPlaced. Its count
		/// decides whether a slot shows the exclamation mark and whether placement is checked at
		/// all.
		/// </summary>
		private List<GameItemInstance> _workingItemsList = new List<GameItemInstance>();

		public override bool ShouldCloseOtherMenus => false;
		public override bool ShouldFocusOnOpen => false;

		public CursorModeRoomBuild.FloorBrushMode BrushMode => _brushMode;

		private float _timeBuildButtonIsDown = 0.0f;
		private bool _buildButtonDown = false;

		private bool _minSizeValid = false;
		/// <summary>
		/// The handle for the room portrait sprite. RefreshRoomIcon releases it before loading
		/// again, and Destroy releases it as well.
		/// </summary>
		private SpriteAsyncOperationHandle _imageRoomIconOperationHandle;

		/// <summary>
		/// Listeners are subscribed as soon as the component wakes, before any open. The warning
		/// and every slot start hidden, and a slot becomes visible again only through
		/// SetupRequiredItems.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			AddListeners();

			_rootMinSizeWarning.gameObject.SetActive(false);

			SetButtonStatus(_buttonComplete, false, false);
			SetButtonStatus(_buttonCancel, false, false);

			foreach (RequiredItemUIElement reqUIElem in _requiredItemUIElements)
			{
				reqUIElem._panel.SetActive(false);
			}

			_numRequiredItemUIElements = _requiredItemUIElements.Count;
		}

		/// <summary>
		/// Replaces the stored input manager. Floor-mode events that were already subscribed stay
		/// on whichever manager was stored when AddListeners ran.
		/// </summary>
		public void Setup(InputManager inputManager)
		{
			_inputManager = inputManager;
		}

		/// <summary>
		/// Computes the confirm fill for this frame. With keyboard and mouse, the held time grows
		/// by frame time scaled by 10 when completable and by 2 when not, so it reaches 1 after
		/// about 0.1 s or 0.5 s. For example, six 1/60 s frames at scale 10 give 6 × (1/60) × 10 =
		/// 1.0. In console gamepad mode the fill is set straight to 1 on each frame.
		/// </summary>
		private void UpdateProgressBarVisibility()
		{
			const float progressTimerScale = 10.0f;
			const float invalidProgressTimerScale = 2.0f;

			// Reset on each frame so that the value comes only from whichever branch runs below.
			_currentCompleteProgress = 0.0f;

			if (_inputManager.ConsoleGamePadMode)
			{
				SetConfirmProgress(1.0f);
				_currentCompleteProgress = 1.0f;
			}
			else
			{
				// _timeBuildButtonIsDown is only ever added to here, so the fill keeps its total
				// across frames.
				_timeBuildButtonIsDown += Time.deltaTime * ((_isBuildCompletable) ? progressTimerScale : invalidProgressTimerScale);

				_currentCompleteProgress = _timeBuildButtonIsDown;

				SetConfirmProgress(_currentCompleteProgress);
			}

			OnBuildCompletableChangedDelayed?.Invoke(_isBuildCompletableDelayed);

			// The bar is hidden when the button is not held or the fill is already full, and the
			// fade value is set back to 0 so that UpdateProgressBarFade starts counting from
			// there.
			if (!_buildButtonDown || _currentCompleteProgress >= 1.0f)
			{
				_currentProgressBarFade = 0.0f;

				FadeProgressBar(false);
			}
			else
			{
				// While held but not completable, the bar is left unchanged.
				if (!_isBuildCompletable)
				{
					return;
				}

				//fade in effect
				if (_currentCompleteProgress > _progressBarFadeInPercent &&
					!_fadeInProgressBar)
				{
					// _fadeInProgressBar stops FadeProgressBar(true) from running again until
					// UpdateProgressBarFade clears the flag.
					_fadeInProgressBar = true;

					FadeProgressBar(true);
				}
			}
		}

		/// <summary>
		/// The sprite is taken off the Image before the handle is released, so the Image no longer
		/// refers to the loaded asset when the release happens.
		/// </summary>
		public override void Destroy()
		{
			if (_imageRoomIcon != null)
			{
				_imageRoomIcon.sprite = null;
			}

			_imageRoomIconOperationHandle.Release();
			RemoveListeners();
			base.Destroy();
		}


		public void SetCursorMode(CursorModeRoomBuild cursorMode)
		{
			_cursorMode = cursorMode;
		}

		/// <summary>
		/// Returns false until SetCursorMode has provided a cursor mode.
		/// </summary>
		public bool IsRoomMoveModeEnabled()
		{
			return (_cursorMode != null) ? _cursorMode.IsInMovingRoomMode : false;
		}

		/// <summary>
		/// Because of the short-circuit, the cursor manager's held room is consulted only when move
		/// mode is on.
		/// </summary>
		public bool IsRoomPickupCurrentlyRelevant()
		{
			return IsRoomMoveModeEnabled() && CursorManager.Instance.RoomHoldingObject.IsPickUpRequired();
		}

		public override void OnHUDRequestClose([System.Runtime.InteropServices.Optional] IHUDElement element)
		{
		}

		public void OnBuildControlModeChange()
		{
			
		}

		public void SetFloorBrushModeAdd()
		{
			_brushMode = CursorModeRoomBuild.FloorBrushMode.Add;
		}

		public void SetFloorBrushModeSubtract()
		{
			_brushMode = CursorModeRoomBuild.FloorBrushMode.Subtract;
		}

		/// <summary>
		/// Subtract counts as allowed in Add mode too, since it means anything other than
		/// NotAllowed. The initial NotAllowed mode sets all three outputs to false.
		/// </summary>
		public void GetFloorBrushModeStatus(out bool bAddMode, out bool bSubtractdMode, out bool bSubtractModeAllowed)
		{
			bAddMode = (_brushMode == CursorModeRoomBuild.FloorBrushMode.Add);
			bSubtractdMode = (_brushMode == CursorModeRoomBuild.FloorBrushMode.Subtract);
			bSubtractModeAllowed = (_brushMode != CursorModeRoomBuild.FloorBrushMode.NotAllowed);

		}

		/// <summary>
		/// The order matters. SetupTooltips reads whether slot panels are active, so it must follow
		/// SetupRequiredItems, which turns them on. SetRoomDisplayData runs last and sets the
		/// min-size flag and error roots.
		/// </summary>
		private void OnShowMenu()
		{
			AddListeners();

			RefreshRoomIcon();

			RefreshMaxCapacity();

			RefreshRoomValue();

			OnBuildCompletableChanged?.Invoke(_isBuildCompletable);

			// In console gamepad mode, a ping left over from an earlier session is removed when
			// the menu opens.
			if (_inputManager.ConsoleGamePadMode)
			{
				_buttonComplete.DestroyPingObject(ButtonCompletePingName);
			}

			SetupRequiredItems();
			SetupTooltips();

			SetRoomDisplayData();
		}

		/// <summary>
		/// The progress fill and fade run before the IsOpen check, so they keep updating while the
		/// menu is closed.
		/// </summary>
		protected override void Update()
		{
			base.Update();

			UpdateProgressBarVisibility();
			UpdateProgressBarFade();

			if (!IsOpen)
			{
				return;
			}

			// Navigation is skipped while an alert is open or a narrative submenu is active. The
			// brush and gamepad handling below still runs.
			if (!BELLENO.AlertManager.Instance.AnyAlertOpen())
			{
				if (NarrativeController.SubmenuActive == NarrativeController.SubmenuType.kNone)
				{
					UpdateNavigation();
				}
			}

			ProcessDragBrushModeInputs();
			ProcessRightClickModeInputs();

			if (_inputManager.ConsoleGamePadMode)
			{
				// On gamepad the capacity panel is shown only while either trigger is held. The
				// finalise prompt is shown when build validation is off or the room build is
				// already finalised.
				_goMaxCapacityPanel.SetActive(_inputManager.LeftTriggerPressed || _inputManager.RightTriggerPressed);
				_consoleFinaliseRoomPrompt.SetActive(!CursorModeRoomBuild.ActiveBuildRoomValidation || JALTETOR.BuildManager.ActiveBuildRoomInstance.HasFinalisedBuild);

				if (CursorModeRoomBuild.ActiveBuildRoomValidation)
				{
					_isBuildCompletableCurrent = _buttonComplete.interactable;

					// _isBuildCompletable still holds last frame's value here, so this condition
					// detects the complete button turning interactable since the previous frame,
					// and that starts the ping wait.
					if (_buttonComplete.interactable != _isBuildCompletable)
					{
						if (_buttonComplete.interactable)
						{
							_isBuildCompletableDelayed = true;
						}
					}

					if (_isBuildCompletableDelayed)
					{
						// The timer restarts from 0 when it is at the idle marker -1 or already
						// past the threshold.
						if (_buildCompletableDelayTimer > IdleCameraController.kIdleCameraTimeoutDuration * 2.0f || _buildCompletableDelayTimer < 0.0f)
						{
							_buildCompletableDelayTimer = 0.0f;
						}

						// Moving the selection to another object or pushing the left stick counts
						// as activity and restarts the wait. Otherwise the timer accumulates frame
						// time.
						bool buttonMoved = SelectedButton != null && !object.Equals(EventSystem.current.currentSelectedGameObject, SelectedButton);
						bool userOverrideInput = _inputManager.LeftStickHasInput;

						if (buttonMoved || userOverrideInput)
						{
							_buildCompletableDelayTimer = 0.0f;
						}
						else
						{
							_buildCompletableDelayTimer += Time.deltaTime;
						}

						// Once the wait exceeds twice
						// IdleCameraController.kIdleCameraTimeoutDuration, a ping is placed at the
						// complete button's position with z set to -1, and the wait ends.
						if (_buildCompletableDelayTimer > IdleCameraController.kIdleCameraTimeoutDuration * 2.0f)
						{
							_buildCompletableDelayTimer = 0.0f;

							Vector3 currentButtonPosition = _buttonComplete.GetComponent<RectTransform>().position;
							currentButtonPosition.z = -1.0f;

							_buttonComplete.AddPingObject(currentButtonPosition, ButtonCompletePingName);

							_isBuildCompletableDelayed = false;
						}
						else
						{
							_isBuildCompletableDelayed = true;
						}
					}

					// Stored last, so that on the next frame the comparison above sees this
					// frame's reading.
					_isBuildCompletable = _isBuildCompletableCurrent;
				}
				else
				{
					// When validation is inactive, every completable flag is cleared, the timer
					// goes back to idle and any existing ping is removed.
					_isBuildCompletableCurrent = false;
					_isBuildCompletable = false;

					_isBuildCompletableDelayed = false;
					_buildCompletableDelayTimer = -1.0f;

					_buttonComplete.DestroyPingObject(ButtonCompletePingName);
				}
			}
			else
			{
				// In keyboard and mouse mode the capacity panel is always shown.
				// _isBuildCompletable is not changed in this branch.
				_goMaxCapacityPanel.SetActive(true);
				_consoleFinaliseRoomPrompt.SetActive(false);
				
				_isBuildCompletableCurrent = false;

				_isBuildCompletableDelayed = false;
				_buildCompletableDelayTimer = -1.0f;
			}

			// The name and cost are refreshed on every open frame, so the cost ping fires as soon
			// as the value rises.
			RefreshRoomValue();
		}

		public override void OpenMenu()
		{
			base.OpenMenu();

			OnShowMenu();
		}

		/// <summary>
		/// Outside console gamepad mode, both buttons go back to unselected, with the complete
		/// button set to the Warning type and cancel set to Default.
		/// </summary>
		public override void CloseMenu([System.Runtime.InteropServices.Optional] IHUDElement requestFrom)
		{
			base.CloseMenu(requestFrom);

			if (!_inputManager.ConsoleGamePadMode)
			{
				_buttonComplete.SetSelected(false);
				_buttonCancel.SetSelected(false);
				_buttonComplete.SetType(UIButtonType.Warning);
				_buttonCancel.SetType(UIButtonType.Default);
			}

			MouseLockManager.UnregisterMouseUnlockElement();

			RemoveListeners();
		}

		/// <summary>
		/// Back events are allowed only while the cursor is locked and the base class also allows
		/// them.
		/// </summary>
		protected override bool AllowBackEvents()
		{
			bool allowBack = MouseLockManager.IsCursorLocked();

			return allowBack && base.AllowBackEvents();
		}


		/// <summary>
		/// Sets the alpha directly to 1 or 0.
		/// </summary>
		private void FadeProgressBar(bool fadeIn, bool instant = false)
		{
			if (fadeIn)
			{
				_progressBarCanvasGroup.alpha = 1.0f;
			}
			else
			{
				_progressBarCanvasGroup.alpha = 0.0f;
			}
		}

		/// <summary>
		/// While the fade value lies within 0 to 1 it counts down by frame time. Once it drops
		/// below 0, a pending fade-in flag is cleared and the value restarts at 1, which lets
		/// UpdateProgressBarVisibility call FadeProgressBar(true) again on a later frame.
		/// </summary>
		private void UpdateProgressBarFade()
		{
			if (_currentProgressBarFade >= 0.0f &&
				_currentProgressBarFade <= 1.0f)
			{
				_currentProgressBarFade -= Time.deltaTime;
			}
			else
			{
				if (_fadeInProgressBar)
				{
					_fadeInProgressBar = false;

					_currentProgressBarFade = 1.0f;
				}
			}
		}

		/// <summary>
		/// The fill is always applied. Completion fires only when the fill is full, the button is
		/// held and the build is completable: first the static OnBuildCompleted event, then
		/// OnButtonComplete.
		/// </summary>
		private void SetConfirmProgress(float perc)
		{
			_imageConfirmBtnFill.fillAmount = perc;

			if (perc >= 1.0f &&
				_buildButtonDown &&
				_isBuildCompletable)
			{
				CursorModeRoomBuild.OnBuildCompleted?.Invoke(new JALTETOR.BuildEvents.Build.CompleteBuild());

				OnButtonComplete();
			}
		}

		/// <summary>
		/// elemIndex is copied on each pass because a C# for loop shares one i across iterations. A
		/// lambda that captured i would see the final count when it runs, not its own slot.
		/// </summary>
		private void AddListeners()
		{
			CursorModeRoomBuild.OnBuildCompleted += OnBuildComplete;
			CursorModeRoomBuild.OnBuildCancelled += OnBuildCancel;

			_inputManager.OnFloorModeAddEvent += OnButtonFloorModeAdd;
			_inputManager.OnFloorModeSubEvent += OnButtonFloorModeSub;

			_widgetRoomPrestige.OnSizeRefreshed += RefreshMaxCapacity;

			for (int i = 0; i < _requiredItemUIElements.Count; i++)
			{
				int elemIndex = i;
				RequiredItemUIElement elem = _requiredItemUIElements[i];

				elem._button.AddOnPointerDownListener((tooltip) =>
				{
					elem._button.OnPointerDownEvent = tooltip;

					OnRequiredItemButton(elemIndex);
				});

				elem._button.OnPointerEnterEvent = (gameObject) =>
				{
					// Hovering fades the slot to full opacity over 0.1 and highlights it. Leaving
					// the slot fades it back to 0.9 and removes the highlight.
					gameObject.Fade(1.0f, 0.1f);
					gameObject.Highlight(true);
				};

				elem._button.OnPointerExitEvent = (gameObject) =>
				{
					gameObject.Fade(0.9f, 0.1f);
					gameObject.Highlight(false);
				};
			}
		}

		/// <summary>
		/// Mirrors AddListeners. Pointer-enter and pointer-exit are set to null, which also drops
		/// any other handler assigned to those slots.
		/// </summary>
		private void RemoveListeners()
		{
			CursorModeRoomBuild.OnBuildCompleted -= OnBuildComplete;
			CursorModeRoomBuild.OnBuildCancelled -= OnBuildCancel;

			// The input manager is the one in use when the menu is made, or the one Setup gives;
			// it is null-checked here, as none may have been made yet.
			if (_inputManager != null)
			{
				_inputManager.OnFloorModeAddEvent -= OnButtonFloorModeAdd;
				_inputManager.OnFloorModeSubEvent -= OnButtonFloorModeSub;
			}

			if (_widgetRoomPrestige != null)
			{
				_widgetRoomPrestige.OnSizeRefreshed -= RefreshMaxCapacity;
			}

			for (int i = 0; i < _requiredItemUIElements.Count; i++)
			{
				RequiredItemUIElement elem = _requiredItemUIElements[i];

				elem._button.RemoveOnPointerDownListener();
				elem._button.OnPointerEnterEvent = null;
				elem._button.OnPointerExitEvent = null;
			}
		}

		/// <summary>
		/// Tries to place the clicked slot's item automatically. The room's current dimensions must
		/// suit the definition's display size, and the item must fit those tiles. The first
		/// iterated cell where CanPlaceItem succeeds is then used: a wall or door there stops the
		/// search, otherwise a pending create action is set and a PACKAGE action is committed at
		/// that cell. Any failure is reported through the switch below.
		/// </summary>
		private void OnRequiredItemButton(int itemIndex)
		{
			GameItemDefinition itemDefn = _requiredItemUIElements[itemIndex]._iconItemDefinition;

			IGridObject.PlaceItemFail errorReason = IGridObject.PlaceItemFail.Unknown;

			int width = itemDefn.Size.x;
			int length = itemDefn.Size.y;

			int tgtWd = RoomObject.GetRoomWidthForItemDisplay(JALTETOR.BuildManager.ActiveBuildRoomDefinition);
			int tgtLength = RoomObject.GetRoomLengthForItemDisplay(JALTETOR.BuildManager.ActiveBuildRoomDefinition);

			if (RoomObject.IsValidRoomDimension(JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentDimensions, tgtWd, tgtLength))
			{
				if (itemDefn.IsValidTileDimension(tgtWd, tgtLength))
				{
					RoomObject.DoOutSideRoomIteration((int wd, int len, int z) =>
					{
						// Placement is tried on floor 0, whatever z value the iteration passes.
						if (JALTETOR.BuildManager.ActiveBuildRoomInstance.CanPlaceItem(itemDefn.Name, wd, len, 0)) 
						{
							if (JALTETOR.BuildManager.ActiveBuildRoomInstance.GetGridContents(wd, len).ContainsWallOrDoor())
							{
								return RoomObject.IterationControl.Break;
							}

							InputManager.Instance.CursorOnGrid.SetAllowedToClickAgain(false);

							if (CursorModeRoomBuild.SetPendingActionIfPossible(true, false, false, BuildOrigin.CREATE))
							{
								JALTETOR.BuildManager.ActiveBuildRoomBuild.SetPendingActionItem(itemDefn.Name);
							}

							CursorManager.Instance.CommitAction(CursorAction.PACKAGE, new Vector3Int(wd, len, 0));
							errorReason = IGridObject.PlaceItemFail.None;

							return RoomObject.IterationControl.Break;
						}

						return RoomObject.IterationControl.Continue;
					});
				}
				else
				{
					errorReason = IGridObject.PlaceItemFail.DimensionMismatch;
				}
			}
			else
			{
				errorReason = IGridObject.PlaceItemFail.RoomSizeTooSmall;
			}

			// Couldn't find a valid spot within the room...
			switch (errorReason)
			{
				// Unknown stays set when no cell accepted the item, or when the accepting cell
				// held a wall or door. None has no case, so a successful placement shows nothing.
				case IGridObject.PlaceItemFail.Unknown:
				{
					JALTETOR.BuildManager.ActiveBuildRoomBuild.DisplayFailedToCompleteWithCurrentItems(new System.Collections.Generic.List<GameItemInstance>() { JALTETOR.BuildManager.ActiveBuildRoomInstance.CreateItem(itemDefn.Name) });
				}
				break;

				case IGridObject.PlaceItemFail.RoomSizeTooSmall:
				{
					// The size text uses one more than the display width and length. For example,
					// a display width of 3 and length of 4 give a descriptor for 4 by 5.
					string roomSizeStr = TextHelper.GetSizeDescriptor(tgtWd + 1, tgtLength + 1);
					Common.CreateAlert("{JALTETOR_BUILD_ERROR_TITLE}", BELLENO.Core.Localisation.LocalisationManager.GetTranslatedString("JALTETOR_BUILD_REQUIRED_ROOM_SIZE", roomSizeStr));
				}
				break;

				case IGridObject.PlaceItemFail.DimensionMismatch:
				{
					BuildRoomSnappingUtility.InvalidRoomDimensionsAlert(0, 0, itemDefn);
				}
				break;
			}
		}

		private void OnBuildComplete(JALTETOR.BuildEvents.Build.CompleteBuild e)
		{
			OnBuildControlModeChange();
		}

		private void OnBuildCancel(JALTETOR.BuildEvents.Build.CancelBuild e)
		{
			OnBuildControlModeChange();
		}

		private void OnButtonFloorModeAdd()
		{
			SetFloorBrushModeAdd();
		}

		private void OnButtonFloorModeSub()
		{
			SetFloorBrushModeSubtract();
		}

		private void OnFloorBrushModeUpdate()
		{
			OnFloorBrushModeUpdated?.Invoke();
		}

		public void OnButtonComplete()
		{
			// Consume InputManager.ConfirmPressed during 2 frames so that the button clicked event isn't processed in UIButton.DoStateTransition()
			PersistentDataManager.Instance.SetPersistentInputBlock(InputManager.ConfirmPressed, 2);

			// The input block is set before this early return, so it also applies when a gamepad
			// press ends here with no selected button.
			if (SelectedButton == null && _inputManager.ConsoleGamePadMode)
			{
				return;
			}

			// The menu closes only when the cursor mode accepts the completion request. Otherwise
			// it stays open.
			if (CursorModeRoomBuild.RequestSetupComplete())
			{
				DoClose();
			}
		}

		public void OnButtonCancel()
		{
			// As with completion, the menu closes only when the cursor mode accepts the cancel.
			if (CursorModeRoomBuild.RequestSetupCancel())
			{
				DoClose();
			}
		}

		/// <summary>
		/// Runs only while void cells are allowed and the drag-fill input is held. The first
		/// condition reduces to the button not being held, so the brush returns to Add whenever
		/// mouse button 0 is up. While the button is held and the cursor is in the start repeat
		/// cell, the brush is chosen by ShouldInvertRequiredBrushMode.
		/// </summary>
		private void ProcessDragBrushModeInputs()
		{
			if (BuildManager.ActiveBuildRoomBuild.VoidCellsAllowed)
			{
				if (_inputManager.BuildOptionsDragFillPressed)
				{
					bool mouseDown = _inputManager.MouseButtonDown(0);
					bool mouseHold = _inputManager.MouseButtonHeld(0);

					if ((mouseDown && !mouseHold) ||
						(!mouseHold))
					{
						SetFloorBrushModeAdd();
					}

					if (mouseHold && _cursorMode.InStartRepeatCell)
					{
						//choose whether to add or remove
						bool checkInvert = ShouldInvertRequiredBrushMode();

						if (checkInvert)
						{
							SetFloorBrushModeSubtract();
						}
						else
						{
							SetFloorBrushModeAdd();
						}
					}

					RefreshHubMenuBrushModeButtons();
				}
			}
		}


		/// <summary>
		/// Decides whether a drag should remove floor. It checks cells inside the rectangle between
		/// the repeat start and the current cell. The first existing build-room cell found gives
		/// false; otherwise a Sign, Floor or Door on the rectangle's edge gives true. Both results
		/// stop the iteration, so the outcome depends on which cell is reached first.
		/// </summary>
		private bool ShouldInvertRequiredBrushMode()
		{
			Vector3Int startCell = CursorModeRoomBuild.RepeatCellStart;
			Vector3Int repeatCell = CursorModeRoomBuild.RepeatCell;

			// A drag that has not left its start cell never inverts.
			if (repeatCell == startCell)
			{
				return false;
			}

			int minX = Math.Min(startCell.x, repeatCell.x);
			int minY = Math.Min(startCell.y, repeatCell.y);

			int maxX = Math.Max(startCell.x, repeatCell.x);
			int maxY = Math.Max(startCell.y, repeatCell.y);

			bool invert = false;

			RoomObject.DoOutSideRoomIteration((int wd, int length, int floor) =>
			{
				if (wd < minX || wd > maxX || length < minY || length > maxY)
				{
					return RoomObject.IterationControl.Continue;
				}

				InteractiveGridObject checkObject = JALTETOR.BuildManager.ActiveBuildRoomInstance.GetGridContents(wd, length);

				if (JALTETOR.BuildManager.ActiveBuildRoomInstance.HasBuildRoomCell(wd, length))
				{
					invert = false;

					return RoomObject.IterationControl.Break;
				}

				if (wd == minX ||
					wd == maxX ||
					length == minY ||
					length == maxY)
				{
					// For a purely vertical drag, such as (2,3) to (2,6), every cell has x equal
					// to minX, so no cell is checked and the brush stays Add. A drag from (2,3) to
					// (5,3) does check its edges.
					bool firstBuildCell = (wd == minX || wd == maxX) && repeatCell.x == startCell.x;

					if (!firstBuildCell)
					{
						if (checkObject is Sign || checkObject is Floor || checkObject is Door)
						{
							invert = true;

							return RoomObject.IterationControl.Break;
						}
					}
				}

				return RoomObject.IterationControl.Continue;
			});

			return invert;
		}

		/// <summary>
		/// The toggle ends in Subtract when the singleton input manager reports add mode, and in
		/// Add otherwise. The prestige widget refresh below runs on every frame while void cells
		/// are allowed, even without a press.
		/// </summary>
		private void ProcessRightClickModeInputs()
		{
			if (BuildManager.ActiveBuildRoomBuild.VoidCellsAllowed)
			{
				if (_inputManager.BuildOptionsBrushModeTogglePressed)
				{
					bool isAddMode = InputManager.Instance.BuildControlModeIsAdd;

					SetFloorBrushModeAdd();

					if (isAddMode)
					{
						SetFloorBrushModeSubtract();
					}
				}

				RefreshHubMenuBrushModeButtons();
			}
		}

		private void OnBuildCancelled()
		{
			// The finished-with-no-items callback is invoked only when a pending action could be
			// set.
			if (CursorModeRoomBuild.SetPendingActionIfPossible(true, false, false))
			{
				JALTETOR.BuildManager.ActiveBuildRoomBuild.OnBuildFinishedNoItemsCB?.Invoke();
			}
		}

		private void RefreshHubMenuBrushModeButtons()
		{
			RefreshPrestige();
		}

		/// <summary>
		/// Releases the previous handle if it is valid and did not fail, then loads the portrait
		/// sprite for the room's icon path. The callback reads bHasIcon when it runs rather than
		/// when it is created. The icon object is shown only when the new handle is valid and the
		/// Image already holds a sprite, so a first load into an empty Image leaves it hidden.
		/// </summary>
		private void RefreshRoomIcon()
		{
			if (_imageRoomIcon != null)
			{
				bool bHasIcon = false;

				if (_imageRoomIconOperationHandle.IsValid() && _imageRoomIconOperationHandle.Handle.Status != AsyncOperationStatus.Failed)
				{
					_imageRoomIconOperationHandle.Release();
				}

				_imageRoomIconOperationHandle = SpriteManager.LoadSpriteAsync(JALTETOR.BuildManager.ActiveBuildRoomInstance.IconPath+"#AdminBuildPortrait", true);
				_imageRoomIconOperationHandle.Completed += (_) =>
				{
					if (bHasIcon)
					{
						if (_imageRoomIconOperationHandle.IsValid() && _imageRoomIconOperationHandle.Reference != null)
						{
							_imageRoomIcon.sprite = _imageRoomIconOperationHandle.Sprite;
						}
					}
				};

				if (_imageRoomIconOperationHandle.Valid)
				{
					if (_imageRoomIcon.sprite != null)
					{
						bHasIcon = true;
					}
				}

				_imageRoomIcon.gameObject.SetActive(bHasIcon);
			}
		}

		private void RefreshMaxCapacity()
		{
			// The format groups digits using the current culture and always prints at least one
			// digit. For example, 1234567 becomes 1,234,567 in English and 0 prints as 0.
			_textRoomCapacity.text = JALTETOR.BuildManager.ActiveBuildRoomInstance.MaxCapacity.ToString("#,###,##0", Localization.CurrentCulture);

			// The cache only ever rises, so after the capacity drops, a return to the earlier
			// maximum does not ping. Turning the parent off and on again makes its components
			// receive their disable and enable calls again.
			if (JALTETOR.BuildManager.ActiveBuildRoomInstance.MaxCapacity > _textRoomCapacityCachedValue)
			{
				_textRoomCapacity.transform.Find("CapacityScalePing").gameObject.SetActive(true);

				_textRoomCapacityCachedValue = JALTETOR.BuildManager.ActiveBuildRoomInstance.MaxCapacity;

				Transform rootTransform = _textRoomCapacity.transform.parent;

				rootTransform.gameObject.SetActive(false);
				rootTransform.gameObject.SetActive(true);
			}

			// When there are more slots than build items, the first slot's tooltip is enabled only
			// for a room with nonzero capacity.
			if (_requiredItemUIElements.Count > JALTETOR.BuildManager.ActiveBuildRoomBuild.BuildItems.Count)
			{
				RequiredItemUIElement elem = _requiredItemUIElements.FirstOrDefault();

				if (elem != null)
				{
					elem._panel.GetComponent<Tooltip>().SetEnabled(JALTETOR.BuildManager.ActiveBuildRoomInstance.MaxCapacity != 0);
				}
			}
		}

		/// <summary>
		/// Same ping pattern as capacity: the cached value only rises. The cost text is written
		/// after the ping check.
		/// </summary>
		private void RefreshRoomValue()
		{
			_textRoomName.text = JALTETOR.BuildManager.ActiveBuildRoomInstance.GetFilteredRoomName();

			if (JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentValue > _textRoomCostCachedValue)
			{
				_textRoomCost.transform.Find("CostScalePing").gameObject.SetActive(true);

				_textRoomCostCachedValue = JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentValue;

				Transform rootTransform = _textRoomCost.transform.parent;

				rootTransform.gameObject.SetActive(false);
				rootTransform.gameObject.SetActive(true);
			}

			_textRoomCost.text = JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentValue.Format(Localization.CurrentCulture);
		}

		private void SetButtonStatus(UIButton button, bool bEnabled, bool bSelected)
		{
		}

		/// <summary>
		/// The min-size tick runs first because ProcessErrorMessages reads the _minSizeValid flag
		/// that it sets.
		/// </summary>
		private void SetRoomDisplayData()
		{
			ProcessValidForMinSizeTick();
			ProcessErrorMessages();
		}

		private bool IsValidForMinSize()
		{
			// Returns false when no room build is active.
			return (JALTETOR.BuildManager.ActiveBuildRoomBuild != null) ? JALTETOR.BuildManager.ActiveBuildRoomBuild.IsValidForMinSize : false;
		}


		private void ProcessValidForMinSizeTick()
		{
			_minSizeValid = IsValidForMinSize();

			SetButtonStatus(_buttonComplete, _minSizeValid, _minSizeValid);
			SetButtonStatus(_buttonCancel, true, !_minSizeValid);

			// TileAreaComplete is published with the room's current x and y on each call where the
			// size is valid, which includes every open.
			if (_minSizeValid)
			{
				JALTETOR.BuildEvents.CursorBuild.TileAreaComplete e = new JALTETOR.BuildEvents.CursorBuild.TileAreaComplete(new Vector3Int(JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentDimensions.x, JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentDimensions.y, 0));

				EventBus.Publish<JALTETOR.BuildEvents.CursorBuild.TileAreaComplete>(e);
			}

			// The tick also requires the room to be larger than its minimum size.
			_goMinSizeMetTickIcon.SetActive(IsValidForMinSize() && JALTETOR.BuildManager.ActiveBuildRoomInstance.IsLargerThanMinSize);
			_imageMinSizeWarningBG.color = _minSizeValid ? _colMinSizeValid : _colMinSizeInvalid;
		}

		/// <summary>
		/// Builds one flag per invalidation kind; repeated entries have no further effect. The main
		/// warning is shown only for room size, required items or arrival problems. When it is
		/// hidden, the external and unreachable indicators keep their previous state.
		/// </summary>
		private void ProcessErrorMessages()
		{
			if (_minSizeValid)
			{
				_rootMinSizeWarning.gameObject.SetActive(false);
			}
			else
			{
				bool bRoomSizeValid = true;
				bool bRequiredItemsValid = true;
				bool bArrivalsValid = true;
				bool bExtBuildingValid = true;
				bool bExtRoomValid = true;
				bool bAreaUnreachableValid = true;
				bool bAreaUnreachableRoomValid = true;
				bool bAreaUnreachableBuildingValid = true;

				foreach (CellAreaBound cellAB in JALTETOR.BuildManager.ActiveBuildRoomInstance.CellInBuildInvalidations)
				{
					switch (cellAB)
					{
						case CellAreaBound.RoomSize:
						{
							bRoomSizeValid = false;
						}
						break;

						case CellAreaBound.RequiredItems:
						{
							bRequiredItemsValid = false;
						}
						break;

						case CellAreaBound.PostReachable:
						{
							bArrivalsValid = false;
						}
						break;

						case CellAreaBound.ExternalBuilding:
						{
							bExtBuildingValid = false;
						}
						break;

						case CellAreaBound.ExternalRoom:
						{
							bExtRoomValid = false;
						}
						break;

						case CellAreaBound.AreasUnreachable:
						{
							bAreaUnreachableValid = false;
						}
						break;

						case CellAreaBound.AreaUReachableRoom:
						{
							bAreaUnreachableRoomValid = false;
						}
						break;

						case CellAreaBound.AreaUnreachableBuilding:
						{
							bAreaUnreachableBuildingValid = false;
						}
						break;
					}
				}

				_rootMinSizeWarning.gameObject.SetActive(!bRoomSizeValid ||
														!bRequiredItemsValid ||
														!bArrivalsValid);

				_rootInvalidRoomSize.gameObject.SetActive(!bRoomSizeValid);
				_rootInvalidItems.gameObject.SetActive(!bRequiredItemsValid);
				_rootBlockedArrivalPoints.gameObject.SetActive(!bArrivalsValid);

				// The unreachable-room indicator needs both the general AreasUnreachable and the
				// room-specific entry, and the building indicator works the same way.
				if (!_rootMinSizeWarning.gameObject.activeSelf)
				{
					return;
				}

				// Error mgs indicators...

				_rootInvalidItemsExtRoom.gameObject.SetActive(!bExtRoomValid);
				_rootInvalidItemsExtBuilding.gameObject.SetActive(!bExtBuildingValid);

				// Area unreachable indicator...

				_rootAreaUnreachableRoom.gameObject.SetActive(!bAreaUnreachableValid && !bAreaUnreachableRoomValid);
				_rootAreaUnreachableBuilding.gameObject.SetActive(!bAreaUnreachableValid && !bAreaUnreachableBuildingValid);
			}
		}

		/// <summary>
		/// Rebuilds every slot from BuildItems, limited to the number of slots. For each entry it
		/// sets the icon, the definition, the exclamation mark, the tick and the tooltip, then
		/// hides the unused slots and refreshes. Each name in an entry overwrites the slot's icon
		/// and definition, so the last name processed wins.
		/// </summary>
		private void SetupRequiredItems()
		{
			foreach (RequiredItemUIElement reqUIElem in _requiredItemUIElements)
			{
				reqUIElem._tick.SetActive(false);
				reqUIElem._iconItemDefinition = null;
			}

			int count = 0;

			foreach (RequiredItemEntry reqItemEntry in JALTETOR.BuildManager.ActiveBuildRoomBuild.BuildItems)
			{
				if (count >= _numRequiredItemUIElements)
				{
					break;
				}

				int requiredQuantity = reqItemEntry._quantity;
				RequiredItemUIElement currentUIElem = _requiredItemUIElements[count];

				int index = 0;

				foreach (string itemName in reqItemEntry._itemNames)
				{
					ItemFilterDefinition itemFilterDefn = null;
					ItemAddonDefinition addonDefn = null;

					// The prefix up to the first slash is dropped. For example, group/chair
					// becomes chair and a/b/c becomes b/c. A name with no slash is unchanged,
					// because IndexOf returns -1.
					string itemNameStr = itemName.Substring(itemName.IndexOf('/') + 1);

					// Names starting with F_, or found in neither lookup, are treated as group
					// items.
					if (itemNameStr.StartsWith("F_") ||
						(!GameData.Instance.XmlLookups.Item_lookup.TryGetValue(itemNameStr, out itemFilterDefn) &&
						!GameData.Instance.XmlLookups.Addon_lookup.TryGetValue(itemNameStr, out addonDefn)))
					{
						currentUIElem._iconItemDefinition = GameData.Instance.ItemDatabase.GetGroupItem(itemName);
						currentUIElem._imageIcon.sprite = currentUIElem._iconItemDefinition.HudImageAsync;

						RectTransform iconRectTransform = currentUIElem._imageIcon.GetComponent<RectTransform>();
						Rect rect = currentUIElem._iconItemDefinition.HudImageUVAsync;

						// The icon is sized at half the sprite's UV rect, so a 128 by 64 rect
						// gives 64 by 32.
						iconRectTransform.sizeDelta = rect.size * 0.5f;
					}
					else
					{
						// A lookup item's slot holds the definition of the lookup it was found in.
						currentUIElem._iconItemDefinition = addonDefn != null ? GameData.Instance.ItemDatabase.GetAddonDefinition(itemNameStr) : GameData.Instance.ItemDatabase.GetItemDefinition(itemNameStr);

						SpriteAsyncOperationHandle itemSprite;

						if (GameData.IsVanillaItem(itemName))
						{
							itemSprite = SpriteManager.LoadSpriteAsync(itemName + "#HUD");
						}
						else
						{
							// For a non-vanilla item, only the first name in the entry builds a
							// FilteredItemDefinition over the working list. Later names load their
							// HUD sprite directly.
							if (index == 0)
							{
								FilteredItemDefinition filteredItemDefn = new FilteredItemDefinition(itemName, _workingItemsList);
								itemSprite = filteredItemDefn.HudImageAsync;
							}
							else
							{
								itemSprite = SpriteManager.LoadSpriteAsync(itemName + "#HUD");
							}
						}

						currentUIElem._imageIcon.sprite = itemSprite.Sprite;
					}

					index++;
				}

				// With no working items, the icon is made transparent and the exclamation mark is
				// shown. The background colour is the same in both branches.
				if (_workingItemsList.Count == 0)
				{
					_workingItemsList.Clear();

					currentUIElem._imageIcon.SetAlpha(false);
					currentUIElem._exclamationMark.SetActive(true);
					currentUIElem._imageBG.color = _unplacedItemIconColour;
				}
				else
				{
					currentUIElem._imageIcon.SetAlpha(true);
					currentUIElem._exclamationMark.SetActive(false);
					currentUIElem._imageBG.color = _unplacedItemIconColour;
				}

				// Both quantity branches do the same work. A tick needs working items and a
				// successful slot check, and the check's out value replaces the slot's definition
				// before the tooltip reads its name.
				if (requiredQuantity == 1)
				{
					if (_workingItemsList.Count > 0)
					{
						if (IsRequiredItemsSlotPlaced(count, _workingItemsList, out currentUIElem._iconItemDefinition))
						{
							currentUIElem._tick.SetActive(true);
						}
						else
						{
							currentUIElem._tick.SetActive(false);
						}
					}
					else
					{
						currentUIElem._tick.SetActive(false);
					}

					currentUIElem._panel.GetComponent<Tooltip>().Text = LocalisationUtility.GetItemName(currentUIElem._iconItemDefinition.Name, false, false);
					currentUIElem._panel.SetActive(true);
				}
				else
				{
					if (_workingItemsList.Count > 0)
					{
						if (IsRequiredItemsSlotPlaced(count, _workingItemsList, out currentUIElem._iconItemDefinition))
						{
							currentUIElem._tick.SetActive(true);
						}
						else
						{
							currentUIElem._tick.SetActive(false);
						}
					}
					else
					{
						currentUIElem._tick.SetActive(false);
					}

					currentUIElem._panel.GetComponent<Tooltip>().Text = LocalisationUtility.GetItemName(currentUIElem._iconItemDefinition.Name, false, false);
					currentUIElem._panel.SetActive(true);
				}

				++count;
			}

			// Deactivate unused UI elements...
			while (count < _numRequiredItemUIElements)
			{
				_requiredItemUIElements[count]._panel.SetActive(false);

				count++;
			}

			// RefreshRequiredItems then walks the same slots again and resolves placement against
			// the room's grid items.
			RefreshRequiredItems();
		}

		/// <summary>
		/// Like SetupRequiredItems, but placement for group items is taken from the room's grid. If
		/// a slot lacks its panel, icon or tick, the whole method returns, leaving later slots and
		/// the hiding pass undone.
		/// </summary>
		private void RefreshRequiredItems()
		{
			foreach (RequiredItemUIElement reqUIElem in _requiredItemUIElements)
			{
				reqUIElem._tick.SetActive(false);
			}

			int count = 0;

			foreach (RequiredItemEntry reqItemEntry in JALTETOR.BuildManager.ActiveBuildRoomBuild.BuildItems)
			{
				if (count >= _numRequiredItemUIElements)
				{
					break;
				}

				int requiredQuantity = reqItemEntry._quantity;
				RequiredItemUIElement currentUIElem = _requiredItemUIElements[count];

				if (currentUIElem._panel == null)
				{
					return; // Bail out as can't continue...
				}

				if (currentUIElem._imageIcon == null)
				{
					return; // Bail out as can't continue...
				}

				if (currentUIElem._tick == null)
				{
					return; // Bail out as can't continue...
				}

				int index = 0;
				string loggedTileName = "";

				foreach (string itemName in reqItemEntry._itemNames)
				{
					// Inactive panels are skipped. continue also skips index++, so index counts
					// only names handled for active panels.
					if (!currentUIElem._panel.activeSelf)
					{
						continue;
					}

					currentUIElem._imageIcon.SetAlpha(true);
					currentUIElem._exclamationMark.SetActive(false);
					currentUIElem._imageBG.color = _unplacedItemIconColour;

					string itemNameStr = itemName.Substring(itemName.IndexOf('/') + 1);
					ItemFilterDefinition itemFilterDefn = null;
					ItemAddonDefinition addonDefn = null;

					// Here the F_ test looks at the full name, not the slash-stripped one used for
					// the lookups.
					if (itemName.StartsWith("F_") ||
						(!GameData.Instance.XmlLookups.Item_lookup.TryGetValue(itemNameStr, out itemFilterDefn) &&
						!GameData.Instance.XmlLookups.Addon_lookup.TryGetValue(itemNameStr, out addonDefn)))
					{
						// Placeholder item definition...
						GameItemDefinition itemDefn = GameData.Instance.ItemDatabase.GetGroupItem(itemName);

						currentUIElem._iconItemDefinition = itemDefn;

						RectTransform iconRectTransform = currentUIElem._imageIcon.GetComponent<RectTransform>();
						Rect rect = currentUIElem._iconItemDefinition.HudImageUVAsync;

						iconRectTransform.sizeDelta = rect.size * 0.5f;

						string retItemName = null;
						// IsItemTypePlaced receives the slot check as a delegate, along with the
						// room's grid items, its current floor and the group's name. retItemName
						// returns the placed item's name, which is then looked up in the item
						// table first and the addon table second.
						bool bPlacedItem = CursorModeRoomBuild.IsItemTypePlaced(IsRequiredItemsSlotPlaced, JALTETOR.BuildManager.ActiveBuildRoomInstance.GridItems, (int)JALTETOR.BuildManager.ActiveBuildRoomInstance.CurrentDimensions.z, out retItemName, new List<string>() { itemDefn.Name }, ref loggedTileName);

						if (currentUIElem._panel.activeSelf)
						{
							GameItemDefinition placedItemDefn = null;

							if (GameData.Instance.XmlLookups.Item_lookup.TryGetValue(retItemName, out itemFilterDefn))
							{
								placedItemDefn = GameData.Instance.ItemDatabase.GetItemDefinition(retItemName);
							}
							else
							{
								if (GameData.Instance.XmlLookups.Addon_lookup.TryGetValue(retItemName, out addonDefn))
								{
									placedItemDefn = GameData.Instance.ItemDatabase.GetAddonDefinition(retItemName);
								}
							}

							if (placedItemDefn != null)
							{
								currentUIElem._imageBG.sprite = placedItemDefn.HudImageAsync;
								currentUIElem._tick.SetActive(bPlacedItem);

								string itemNameDisplay = currentUIElem._iconItemDefinition.Name;

								currentUIElem._panel.GetComponent<Tooltip>().Text = LocalisationUtility.GetItemName(itemNameDisplay, false, false);
							}
						}
					}
					else
					{
						SpriteAsyncOperationHandle itemSprite;

						if (GameData.IsVanillaItem(itemName))
						{
							itemSprite = SpriteManager.LoadSpriteAsync(itemName + "#HUD");

							currentUIElem._panel.GetComponent<Tooltip>().Text = LocalisationUtility.GetItemName(itemName, false, false);
						}
						else
						{
							itemSprite = SpriteManager.LoadSpriteAsync(itemName + "#HUD");

							if (index == 0)
							{
								FilteredItemDefinition filteredItemDefn = new FilteredItemDefinition(itemName, _workingItemsList);

								currentUIElem._panel.GetComponent<Tooltip>().Text = LocalisationUtility.GetItemName(filteredItemDefn.GetItemName(), false, false);
							}
							else
							{
								currentUIElem._panel.GetComponent<Tooltip>().Text = LocalisationUtility.GetItemName(itemName, false, false);
							}
						}

						// For a DLC item whose name does not start with item_, a matching DECO
						// entry replaces the tooltip with the DLC display name. The search stops
						// at the first type name that matches.
						bool bFilteredItem = itemName.StartsWith("item_");
						ActiveDLCModule activeModule = DLCManager.Instance.GetActiveDLCModuleForItem(itemName);

						if (activeModule != null)
						{
							foreach (ActiveItem currentItem in activeModule.activeMod.activeItemList)
							{
								if (currentItem.item.typeName == itemName)
								{
									if (!bFilteredItem &&
										currentItem.item.typeName == itemName &&
										currentItem.item.cat == ActiveItem.Category.DECO)
									{
										currentUIElem._panel.GetComponent<Tooltip>().Text = DLCManager.Instance.GetItemDisplayName(currentItem, false, false);
									}

									break;
								}
							}
						}

						currentUIElem._imageBG.sprite = itemSprite.Sprite;
						currentUIElem._imageIcon.sprite = itemSprite.Sprite;
						currentUIElem._tick.SetActive(false);
					}

					if (_workingItemsList.Count == 0)
					{
						currentUIElem._imageIcon.SetAlpha(false);
						currentUIElem._exclamationMark.SetActive(true);
						currentUIElem._imageBG.color = _unplacedItemIconColour;
					}
					else
					{
						currentUIElem._imageIcon.SetAlpha(true);
						currentUIElem._exclamationMark.SetActive(false);
						currentUIElem._imageBG.color = _unplacedItemIconColour;
					}

					// For single-quantity slots with working items, a successful check turns the
					// tick on and the icon becomes the matched definition's HUD image.
					if (requiredQuantity == 1 &&
						_workingItemsList.Count > 0)
					{
						if (IsRequiredItemsSlotPlaced(count, _workingItemsList, out currentUIElem._iconItemDefinition))
						{
							currentUIElem._tick.SetActive(true);
						}

						currentUIElem._imageIcon.sprite = currentUIElem._iconItemDefinition.HudImageAsync;
					}

					index++;
				}

				// Each active slot is made interactable, set to the Default type and drawn at half
				// scale.
				if (currentUIElem._panel.activeSelf)
				{
					UIButton button = currentUIElem._panel.GetComponent<UIButton>();

					button.interactable = true;
					button.SetType(UIButtonType.Default);
					button.transform.localScale = Vector3.one / 2.0f;
				}

				++count;
			}

			// Deactivate unused UI elements...
			while (count < _numRequiredItemUIElements)
			{
				_requiredItemUIElements[count]._panel.SetActive(false);

				count++;
			}
		}

		/// <summary>
		/// Counts placed items whose name matches every name in the slot's entry. After the last
		/// slash, a required F_Chair matches placed names starting with Chair, such as ChairWood,
		/// and a required Lamp matches names ending in Lamp, such as DeskLamp. Returns true when
		/// the count reaches the entry's quantity. An empty item list returns false, even for
		/// quantity 0.
		/// </summary>
		private bool IsRequiredItemsSlotPlaced(int requiredItemsSlotIndex, List<GameItemInstance> items, out GameItemDefinition retIconItemDefn)
		{
			retIconItemDefn = null;

			if (items.Count == 0)
			{
				return false;
			}
				
			// The slot index indexes BuildItems directly, so it must be below the entry count.
			RequiredItemEntry requiredItems = JALTETOR.BuildManager.ActiveBuildRoomBuild.BuildItems[requiredItemsSlotIndex];

			int requiredQuantity = requiredItems._quantity;
			int actualQuantity = 0;

			foreach (GameItemInstance placedItem in items)
			{
				string placedItemName = placedItem.Definition.Name;

				bool badMatch = false;

				foreach (string item in requiredItems._itemNames)
				{
					string itemTemp = item;

					if (itemTemp.Contains('/'))
					{
						itemTemp = itemTemp.Split('/').Last();
					}

					if (itemTemp.StartsWith("F_"))
					{
						if (!placedItemName.StartsWith(itemTemp.Substring(2)))
						{
							badMatch = true;

							break;
						}
					}
					else if (!placedItemName.EndsWith(itemTemp))
					{
						badMatch = true;

						break;
					}
				}

				if (!badMatch)
				{
					actualQuantity++;

					// The out value is the definition of the last matching item, or null when
					// nothing matched.
					retIconItemDefn = placedItem.Definition;
				}
			}

			return actualQuantity >= requiredQuantity;
		}

		/// <summary>
		/// Tooltips are disabled on inactive slots and on every slot when the room's capacity is 0.
		/// Otherwise a hover listener points the arrow left and the arrow starts on the right.
		/// While a build is in progress, every slot after the first stores its tooltip as the
		/// button's pointer-down event and has the tooltip disabled.
		/// </summary>
		private void SetupTooltips()
		{
			int count = 0;

			foreach (RequiredItemEntry reqItemEntry in JALTETOR.BuildManager.ActiveBuildRoomBuild.BuildItems)
			{
				if (count >= _numRequiredItemUIElements)
				{
					break;
				}

				RequiredItemUIElement currentUIElem = _requiredItemUIElements[count];
				Tooltip tooltip = currentUIElem._panel.GetComponent<Tooltip>();

				if (!_requiredItemUIElements[count]._panel.activeInHierarchy)
				{
					tooltip.SetEnabled(false);
				}

				if (JALTETOR.BuildManager.ActiveBuildRoomInstance.MaxCapacity == 0)
				{
					tooltip.SetEnabled(false);
				}
				else
				{
					tooltip.AddOnHoverListener((gameObject) =>
					{
						gameObject.GetComponent<Tooltip>().SetArrowLeft();
					});

					tooltip.SetArrowRight();

					if (count != 0 && JALTETOR.BuildManager.BuildInProgress)
					{
						currentUIElem._button.OnPointerDownEvent = tooltip;

						tooltip.SetEnabled(false);
					}
				}

				++count;
			}
		}

		private void RefreshPrestige()
		{
			int prestigeTarget = JALTETOR.BuildManager.ActiveBuildRoomDefinition.PrestigeTarget;
			int prestigeWeight = JALTETOR.BuildManager.ActiveBuildRoomDefinition.PrestigeWeight;
			int itemWeight = JALTETOR.BuildManager.ActiveBuildRoomDefinition.PrestigeItemWeight;

			int currPrestige = PrestigeUtility.IntegratedPrestige;

			// The bar target is the prestige still needed. For example, a target of 50 with
			// integrated prestige of 20 gives 30.
			_widgetRoomPrestige.SetBarTarget(prestigeTarget - currPrestige);
			_widgetRoomPrestige.SetBarWeight(prestigeWeight);
			_widgetRoomPrestige.SetItemWeight(itemWeight);

			_widgetRoomPrestige.SetArrowLeft();
		}

		/// <summary>
		/// Sets the flag to true only when every slot's tick is active; a single unticked slot,
		/// such as the second of three, gives false. With no slots the loop does not run and the
		/// flag keeps its previous value.
		/// </summary>
		private void UpdateBuildCompletableStatus()
		{
			for (int i = 0; i < _numRequiredItemUIElements; ++i)
			{
				if (!_requiredItemUIElements[i]._tick.activeSelf)
				{
					_isBuildCompletable = false;

					break;
				}

				_isBuildCompletable = true;
			}
		}

		/// <summary>
		/// A ping is only ever added in console gamepad mode, so it is removed only in that mode.
		/// </summary>
		private void RemoveCompletePing()
		{
			if (_inputManager.ConsoleGamePadMode)
			{
				_buttonComplete.DestroyPingObject(ButtonCompletePingName);
			}
		}

		public void OnGUI()
		{
		}

		private void DebugDraw()
		{
		}

		private void DebugDrawBuildMenuUI()
		{
			
		}
	}
}
