/*
 * Drives a menu panel where the player picks one environment or character visualisation, a
 * character filter, and whether the panel is minimised. Awake wires the buttons and a table of
 * keyboard shortcuts, and both routes end in ToggleVisualisationMode and then
 * SetVisualisationMode. SetVisualisationMode writes the mode to the local player's
 * EnvironmentAttributeVisualisation and to a setting, then minimises the panel. RefreshUI and
 * RefreshSelectedVisButton read the requested mode and filter back from that object to restyle
 * buttons and update _currentFilter and _selectedMode. FocusChanged turns IsOpen, focus and
 * _isMinimised into animator flags, and OnDestroy undoes the sprite load and shortcut registration
 * made earlier.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TMPro;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Input;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace JALTETOR
{
	public class VisualisationsUI : MenuBase
	{
		/// <summary>
		/// Hub menu whose interactable changes this panel follows and which receives this panel's
		/// visibility and focus events. ClearVisualisation closes it. It is separate from
		/// _parentMenu, which comes from Setup.
		/// </summary>
		[SerializeField] private HubMenuUI		_hubMenuUI;
		/// <summary>
		/// RefreshUI shows this title when _worldMoveMode is true and _locSubTitleStudents
		/// otherwise. A change to either string's tag re-runs RefreshUI.
		/// </summary>
		[SerializeField] private LocalisedString _locSubTitleStaff;
		[SerializeField] private LocalisedString _locSubTitleStudents;
		[SerializeField] private Animator		_animator;
		[SerializeField] private HubMenuTab		_visualisationTab;
		[SerializeField] private UIButton		_buttonMinimise;
		[SerializeField] private UIButton		_buttonMaximise;
		[SerializeField] private GameObject		_titleBarGameObject;

		[SerializeField] private TMP_Text	   _generalTitleText;
		[SerializeField] private TMP_Text	   _characterTitleText;
		[SerializeField] private TMP_Text	   _characterSubtitleText;

		[SerializeField] private UIButton	   _buttonRemoveVisualisation;
		[SerializeField] private UIButton	   _buttonCurrentVisualisation;
		[SerializeField] private Image		   _imageCurrentVisualisation;

		[SerializeField] private UIButton	   _buttonFilterAll;
		[SerializeField] private UIButton	   _buttonFilterStudents;
		[SerializeField] private UIButton	   _buttonFilterTeachers;

		[SerializeField] private PlatformActionImage _filterPrompt;
		[SerializeField] private PlatformActionImage _minimisedFilterPrompt;

		[SerializeField] private UIButton	   _buttonAttractiveness;
		/// <summary>
		/// Icons for each button state in order: entry i goes to button.states[i], and entries
		/// beyond the number of states are ignored.
		/// </summary>
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconAttractiveness;
		[SerializeField] private UIButton	   _buttonTemperature;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconTemperature;
		[SerializeField] private UIButton	   _buttonHygiene;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconHygiene;
		[SerializeField] private UIButton	   _buttonMaintenance;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconMaintenance;
		[SerializeField] private UIButton	   _buttonRoomPrestige;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconRoomPrestige;
		[SerializeField] private UIButton	   _buttonUpgrades;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconUpgrades;
		[SerializeField] private UIButton	   _buttonHappiness;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconHappiness;
		[SerializeField] private UIButton	   _buttonEnergy;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconEnergy;
		[SerializeField] private UIButton	   _buttonFood;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconFood;
		[SerializeField] private UIButton	   _buttonDrink;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconDrink;
		[SerializeField] private UIButton	   _buttonToiletComfort;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconToiletComfort;
		[SerializeField] private UIButton	   _buttonHealth;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconHealth;
		[SerializeField] private UIButton	   _buttonSocial;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconSocial;
		[SerializeField] private UIButton	   _buttonAssessmentScore;
		[SerializeField] private AssetReferenceAtlasedSprite[] _iconAssessmentScore;
		[SerializeField] private GameObject	   _spacer;

		[SerializeField] private GameObject	   _containerRemoveButton;
		[SerializeField] private InputDeviceFilterComponent _containerRemovePromptFilter;
		[SerializeField] private GameObject	   _containerCurrentVisualisation;
		/// <summary>
		/// Awake passes this panel to it through Setup.
		/// </summary>
		[SerializeField] private VisualisationsWorldUI _container;

		/// <summary>
		/// Animator parameter names are hashed once and shared by all instances, so FocusChanged
		/// can set them without string lookups.
		/// </summary>
		private static readonly int		       _IsShowingParam = Animator.StringToHash("IsShowing");
		private static readonly int		       _IsMaximisedParam = Animator.StringToHash("IsMaximised");

		private HubMenuUI					   _parentMenu;
		/// <summary>
		/// Minimise sets it and Maximise clears it, but only FocusChanged reads it to drive the
		/// animator, so the animation follows on the next focus change.
		/// </summary>
		private bool						   _isMinimised;

		/// <summary>
		/// Latest handle returned by LoadSpriteAsync. Each call receives the previous handle, and
		/// OnDestroy releases this one.
		/// </summary>
		private SpriteAsyncOperationHandle	   _imageCurrentVisualisationAsyncOperationHandle;

		private UINavigationFocus			   _previousFocus;

		private bool						   _lockFilters = false;
		private bool						   _worldMoveMode = false;

		/// <summary>
		/// Filter button that matches the last filter mode seen by RefreshSelectedVisButton, or
		/// null before the first refresh. SetButtonState compares against it to choose between the
		/// clear and select labels.
		/// </summary>
		private UIButton					   _currentFilter = null;

		/// <summary>
		/// Last non-None mode recorded by RefreshSelectedVisButton. The refresh uses it to notice a
		/// change back to None, and SetVisualisationMode uses it to skip requesting that mode
		/// again.
		/// </summary>
		private EnvironmentAttributeVisualisation.AttributeVisualisationMode _selectedMode = EnvironmentAttributeVisualisation.AttributeVisualisationMode.None;

		/// <summary>
		/// Filled in Awake before the global keypress handler is registered, because that handler
		/// looks every action up here.
		/// </summary>
		private Dictionary<InputAction, EnvironmentAttributeVisualisation.AttributeVisualisationMode> _shortcutsToVisualisations;

		/// <summary>
		/// Fetches the singleton on each access. Inside this class the name refers to this
		/// property, not to the type.
		/// </summary>
		private LocalPlayer LocalPlayer => LocalPlayer.Instance;

		/// <summary>
		/// The game's input action of the given "Map.Action" name.
		/// </summary>
		private static InputAction GetInputAction(string name) => InputManager.Instance.Controls.asset.FindAction(name.Replace('.', '/'), true);

		/// <summary>
		/// Always false, whatever the menu's state.
		/// </summary>
		public override bool ShouldCloseOtherMenus
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Only records the parent. OpenMenu shows the visualisation tab only after this has been
		/// given a non-null menu.
		/// </summary>
		public void Setup(HubMenuUI parentMenu)
		{
			_parentMenu = parentMenu;
		}

		/// <summary>
		/// base.Awake runs first, then every listener is attached, and the shortcut table is built
		/// last before the handler is registered. GetInputAction is called with throw-if-not-found,
		/// so a missing action name aborts the rest of Awake.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_container.Setup(this);

			_buttonMinimise.onClick.AddListener(this.Minimise);
			_buttonMaximise.onClick.AddListener(this.Maximise);
			visibilityChanged += new System.Action<bool>(this.VisibilityChanged);
			interactableChanged += VisibilityChanged;
			focusChanged += new System.Action<UINavigationFocus>(this.FocusChanged);

			// Re-runs this panel's visibility handler when the hub's interactability changes, and
			// forwards this panel's visibility and focus changes to the hub.
			_hubMenuUI.interactableChanged += VisibilityChanged;
			visibilityChanged += _hubMenuUI.OnChildUIVisibilityChanged;
			focusChanged += _hubMenuUI.OnChildUIFocusChanged;

			_locSubTitleStaff.OnLocalisationTagValueChanged.AddListener(RefreshUI);
			_locSubTitleStudents.OnLocalisationTagValueChanged.AddListener(RefreshUI);

			// The current-visualisation icon button and the remove button both clear the
			// visualisation.
			_buttonCurrentVisualisation.onClick.AddListener(OnRemoveVisualisation);
			_buttonRemoveVisualisation.onClick.AddListener(OnRemoveVisualisation);

			// The filter buttons only change the character filter and leave the visualisation mode
			// as it is.
			_buttonFilterAll.onClick.AddListener(() => ChangeCharacterFilterMode(EnvironmentAttributeVisualisation.CharacterFilterMode.AllCharacters));
			_buttonFilterStudents.onClick.AddListener(() => ChangeCharacterFilterMode(EnvironmentAttributeVisualisation.CharacterFilterMode.StudentsOnly));
			_buttonFilterTeachers.onClick.AddListener(() => ChangeCharacterFilterMode(EnvironmentAttributeVisualisation.CharacterFilterMode.StaffOnly));

			// Each button passes itself, and OnClickVisualisationMode derives the mode from the
			// button's position among its siblings, not from this list.
			_buttonAttractiveness.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonAttractiveness); });
			_buttonTemperature.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonTemperature); });
			_buttonHygiene.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonHygiene); });
			_buttonMaintenance.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonMaintenance); });
			_buttonRoomPrestige.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonRoomPrestige); });
			_buttonUpgrades.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonUpgrades); });
			_buttonHappiness.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonHappiness); });
			_buttonEnergy.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonEnergy); });
			_buttonFood.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonFood); });
			_buttonDrink.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonDrink); });
			_buttonToiletComfort.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonToiletComfort); });
			_buttonHealth.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonHealth); });
			_buttonSocial.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonSocial); });
			_buttonAssessmentScore.onClick.AddListener(delegate { OnClickVisualisationMode(_buttonAssessmentScore); });

			_shortcutsToVisualisations = new Dictionary<InputAction, EnvironmentAttributeVisualisation.AttributeVisualisationMode>
			{
				{ GetInputAction("Visualisations.AttractivenessToggle"),		EnvironmentAttributeVisualisation.AttributeVisualisationMode.EnvironmentAttractiveness },
				{ GetInputAction("Visualisations.TemperatureToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.EnvironmentTemperature },
				{ GetInputAction("Visualisations.HygieneToggle"),				EnvironmentAttributeVisualisation.AttributeVisualisationMode.EnvironmentHygiene },
				{ GetInputAction("Visualisations.RoomMaintenanceToggle"),		EnvironmentAttributeVisualisation.AttributeVisualisationMode.MaintenanceItem },
				{ GetInputAction("Visualisations.RoomPrestigeToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.RoomPrestige },
				{ GetInputAction("Visualisations.RoomUpgradesToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.Upgrades },
				{ GetInputAction("Visualisations.HappinessToggle"),				EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterHappiness },
				{ GetInputAction("Visualisations.EnergyDrainToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterEnergy },
				{ GetInputAction("Visualisations.FoodHungerToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterFood },
				{ GetInputAction("Visualisations.DrinkThirstToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterDrink },
				{ GetInputAction("Visualisations.ToiletComfortToggle"),			EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterToiletComfort },
				{ GetInputAction("Visualisations.HealthToggle"),				EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterHealth },
				{ GetInputAction("Visualisations.SocialToggle"),				EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterSocial },
				{ GetInputAction("Visualisations.AssessmentScoreToggle"),		EnvironmentAttributeVisualisation.AttributeVisualisationMode.AcademicStudentScores },
			};

			// Removed again in OnDestroy with the same method group.
			LocalPlayer.UIController.RegisterGlobalKeypress(VisualisationShortcutPressed);
		}

		/// <summary>
		/// Actions that are not in the table are ignored, so other global keypresses pass through
		/// unchanged.
		/// </summary>
		private void VisualisationShortcutPressed(InputAction.CallbackContext context)
		{
			if (_shortcutsToVisualisations.TryGetValue(context.action, out EnvironmentAttributeVisualisation.AttributeVisualisationMode mode))
			{
				ToggleVisualisationMode(mode);
			}
		}

		/// <summary>
		/// The sprite handle is released before the shortcut handler is unregistered, and the base
		/// cleanup runs last.
		/// </summary>
		protected override void OnDestroy()
		{
			Addressables.Release(_imageCurrentVisualisationAsyncOperationHandle);

			LocalPlayer.UIController.UnregisterGlobalKeypress(VisualisationShortcutPressed);

			base.OnDestroy();
		}

		protected override void Update()
		{
			base.Update();
		}

		private void VisibilityChanged(bool visible)
		{
		}

		/// <summary>
		/// The tab is shown only when both Setup and the serialised tab are set. The refreshes then
		/// pull the current mode and filter into the buttons.
		/// </summary>
		public override void OpenMenu()
		{
			base.OpenMenu();

			if (_parentMenu != null && _visualisationTab != null)
			{
				_visualisationTab.SetVisible(true);
			}

			RefreshUI();
			RefreshRemoveSelectedVisButton();
		}

		/// <summary>
		/// Puts navigation back on the active filter button so the next opening starts there.
		/// Before the first refresh there is no filter button and this step is skipped.
		/// </summary>
		public override void CloseMenu([Optional] IHUDElement requestFrom)
		{
			base.CloseMenu(requestFrom);

			if (_currentFilter != null)
			{
				_currentFilter.uiNavigationFocus.SetCentreWidget(_currentFilter);
			}
		}

		public override void SetFocus(UINavigationFocus focus)
		{
			// Don't let a focus be set on this element if it's not visible or interactable, BUT do let it set to none!
			if (focus == null || IsOpen)
			{
				base.SetFocus(focus);
			}
		}

		/// <summary>
		/// Example: open, focused and not minimised gives maximised on, title bar on and showing
		/// on. Open, unfocused and minimised turns all three off. Open, unfocused and not minimised
		/// gives showing only. A closed panel turns everything off.
		/// </summary>
		private void FocusChanged(UINavigationFocus focus)
		{
			bool focused = focus != null;

			_animator.SetBool(_IsMaximisedParam, IsOpen && focused && !_isMinimised);
			_titleBarGameObject.SetActive(IsOpen && focused);
			_animator.SetBool(_IsShowingParam, IsOpen && (!_isMinimised || focused));

			// Only with 3D navigation disabled and no hub submenu open does focusing the panel
			// take control away from a controllable focused character.
			if (focused && !_hubMenuUI.AnySubMenusOpen && SettingsManager.Nav3DMode == Nav3DMode.Disabled)
			{
				CenterCharacter focusedCharacter = LocalPlayer.WorldSpaceUI.FocusedCharacter;
				if (focusedCharacter != null && focusedCharacter.inputState == CenterCharacter.InputState.Controllable)
				{
					// Ok, so we've just focused on this menu, and it's in 2D mode (ie, the character isn't being directly movable in world space).
					// Now we need to make sure the player can no longer control their character, otherwise using the arrow keys will also move their movable character.
					focusedCharacter.SetInputState(CenterCharacter.InputState.MenuNormal);
				}
			}

			// The shortcut actions are enabled again on every focus change, both when focus
			// arrives and when it leaves.
			foreach (InputAction action in _shortcutsToVisualisations.Keys) action.Enable();
		}

		public override void UpdateInput()
		{
			base.UpdateInput();
		}

		private void RefreshUI()
		{
			if (_worldMoveMode)
			{
				_generalTitleText.text = _locSubTitleStaff.GetLocalisedString();
			}
			else
			{
				_generalTitleText.text = _locSubTitleStudents.GetLocalisedString();
			}
			_generalTitleText.gameObject.SetActive(true);

			LocalPlayer localPlayer = LocalPlayer.Instance;

			CenterCharacter focusedCharacter = localPlayer.WorldSpaceUI.FocusedCharacter;
			// The character name and subtitle are shown only when a character is focused and may
			// show a nameplate. The out value is discarded.
			bool setTitle = focusedCharacter != null && focusedCharacter.CanShowNameplate(out _);
			_characterTitleText.gameObject.SetActive(setTitle);
			_characterSubtitleText.gameObject.SetActive(setTitle);
			if (setTitle)
			{
				_characterTitleText.text = focusedCharacter.profile.GetVisibleName();
				_characterSubtitleText.text = focusedCharacter.GetCharacterSubTitle();
			}

			_spacer.SetActive(true);

			// Outside sandbox mode, the student and staff filter buttons point at an "Exclamation"
			// target only when accessibility features are allowed, and at nothing otherwise.
			if (App.Instance.GameMode is GameModeSandbox)
			{
				SetButtonState(_buttonFilterAll, null);
				SetButtonState(_buttonFilterStudents, null);
				SetButtonState(_buttonFilterTeachers, null);
			}
			else
			{
				SetButtonState(_buttonFilterAll, null);
				_buttonFilterStudents.SetTargetGameObject(localPlayer.AllowAccessibilityFeatures ? "Exclamation" : null);
				SetButtonState(_buttonFilterStudents, null);
				_buttonFilterTeachers.SetTargetGameObject(localPlayer.AllowAccessibilityFeatures ? "Exclamation" : null);
				SetButtonState(_buttonFilterTeachers, null);
			}

			// Each mode button gets its per-state icons before its transition state is refreshed.
			SetButtonState(_buttonAttractiveness, _iconAttractiveness);
			SetButtonState(_buttonTemperature, _iconTemperature);
			SetButtonState(_buttonHygiene, _iconHygiene);
			SetButtonState(_buttonMaintenance, _iconMaintenance);
			SetButtonState(_buttonRoomPrestige, _iconRoomPrestige);
			SetButtonState(_buttonUpgrades, _iconUpgrades);
			SetButtonState(_buttonHappiness, _iconHappiness);
			SetButtonState(_buttonEnergy, _iconEnergy);
			SetButtonState(_buttonFood, _iconFood);
			SetButtonState(_buttonDrink, _iconDrink);
			SetButtonState(_buttonToiletComfort, _iconToiletComfort);
			SetButtonState(_buttonHealth, _iconHealth);
			SetButtonState(_buttonSocial, _iconSocial);
			SetButtonState(_buttonAssessmentScore, _iconAssessmentScore);

			RefreshSelectedVisButton();
		}

		/// <summary>
		/// Syncs the filter buttons first and then the mode buttons, both from the local player's
		/// visualisation object and not from local fields.
		/// </summary>
		private void RefreshSelectedVisButton()
		{
			EnvironmentAttributeVisualisation.CharacterFilterMode characterFilterMode = LocalPlayer.EnvironmentAttributeVisualisation.CharFilterMode;

			// Runs only when the filter mode differs from _currentFilter. The old button is
			// restyled, which is a no-op when it is still null, then the new one, then the field
			// moves. Example: on the first refresh with AllCharacters, _currentFilter goes from
			// null to _buttonFilterAll.
			if (characterFilterMode == EnvironmentAttributeVisualisation.CharacterFilterMode.AllCharacters && _currentFilter != _buttonFilterAll)
			{
				SetButtonState(_currentFilter, null);
				SetButtonState(_buttonFilterAll, null);
				_currentFilter = _buttonFilterAll;
			}
			else if (characterFilterMode == EnvironmentAttributeVisualisation.CharacterFilterMode.StudentsOnly && _currentFilter != _buttonFilterStudents)
			{
				SetButtonState(_currentFilter, null);
				SetButtonState(_buttonFilterStudents, null);
				_currentFilter = _buttonFilterStudents;
			}
			else if (characterFilterMode == EnvironmentAttributeVisualisation.CharacterFilterMode.StaffOnly && _currentFilter != _buttonFilterTeachers)
			{
				SetButtonState(_currentFilter, null);
				SetButtonState(_buttonFilterTeachers, null);
				_currentFilter = _buttonFilterTeachers;
			}

			// Set selected button UI
			UIButton selectedButton = null;

			// None, or any mode not listed, leaves selectedButton null.
			switch (LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode)
			{
				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.EnvironmentAttractiveness:
					selectedButton = _buttonAttractiveness;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.EnvironmentTemperature:
					selectedButton = _buttonTemperature;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.EnvironmentHygiene:
					selectedButton = _buttonHygiene;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.MaintenanceItem:
					selectedButton = _buttonMaintenance;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.RoomPrestige:
					selectedButton = _buttonRoomPrestige;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.Upgrades:
					selectedButton = _buttonUpgrades;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterHappiness:
					selectedButton = _buttonHappiness;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterEnergy:
					selectedButton = _buttonEnergy;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterFood:
					selectedButton = _buttonFood;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterDrink:
					selectedButton = _buttonDrink;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterToiletComfort:
					selectedButton = _buttonToiletComfort;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterSocial:
					selectedButton = _buttonSocial;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.CharacterHealth:
					selectedButton = _buttonHealth;
					break;

				case EnvironmentAttributeVisualisation.AttributeVisualisationMode.AcademicStudentScores:
					selectedButton = _buttonAssessmentScore;
					break;
			}

			// A recognised mode becomes the navigation centre and is stored in _selectedMode, and
			// the remove and icon area is refreshed.
			if (selectedButton != null)
			{
				selectedButton.uiNavigationFocus.SetCentreWidget(selectedButton);
				SetButtonState(selectedButton, null);
				_selectedMode = LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode;

				RefreshRemoveSelectedVisButton();

			}
			else if (_selectedMode != EnvironmentAttributeVisualisation.AttributeVisualisationMode.None)
			{
				if (_currentFilter != null)
				{
					_currentFilter.uiNavigationFocus.SetCentreWidget(_currentFilter);
					ChangeCharacterFilterMode(EnvironmentAttributeVisualisation.CharacterFilterMode.AllCharacters);
				}

				SetButtonState(_currentFilter, null);
				_selectedMode = EnvironmentAttributeVisualisation.AttributeVisualisationMode.None;
			}
		}

		/// <summary>
		/// A null button is ignored. The icon loop stops at the shorter of the icon and state
		/// arrays, and a null icon array only refreshes the transition. Only a focused button's
		/// label changes: clear for the active filter, select otherwise.
		/// </summary>
		private void SetButtonState(UIButton button, AssetReferenceAtlasedSprite[] icons)
		{
			if (button == null)
			{
				return;
			}
			for (int i = 0; icons != null && i < icons.Length && i < button.states.Length; ++i)
			{
				button.states[i].iconSprite.SetReference(icons[i]);
			}

			button.RefreshTransitionState();

			if (button.HasFocus)
			{
				if (_currentFilter == button)
				{
					button.SetLabel("menu.handling.clear");
				}
				else
				{
					button.SetLabel("menu.handling.select");
				}
			}
		}

		/// <summary>
		/// The remove container follows the accessibility flag. The current-visualisation container
		/// is shown only while a mode is requested, and the icon is reloaded each time.
		/// </summary>
		public void RefreshRemoveSelectedVisButton()
		{
			bool showRemoveExclamation = LocalPlayer.Instance.AllowAccessibilityFeatures;
			_containerRemoveButton.SetActive(showRemoveExclamation);
			_containerCurrentVisualisation.SetActive(LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode != EnvironmentAttributeVisualisation.AttributeVisualisationMode.None);
			ShowCurrentSelectedVisIcon(_containerCurrentVisualisation.activeInHierarchy);
		}

		/// <summary>
		/// With a mode requested, loads that mode's DisplayIcon from its settings. Otherwise it
		/// loads an AssetReferenceT made from an empty string, in both cases passing the previous
		/// handle.
		/// </summary>
		private void ShowCurrentSelectedVisIcon(bool state)
		{
			if (LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode != EnvironmentAttributeVisualisation.AttributeVisualisationMode.None)
			{
				_imageCurrentVisualisationAsyncOperationHandle = _imageCurrentVisualisation.LoadSpriteAsync(LocalPlayer.EnvironmentAttributeVisualisation.GetModeSettings(LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode).DisplayIcon, _imageCurrentVisualisationAsyncOperationHandle);
			}
			else
			{
				_imageCurrentVisualisationAsyncOperationHandle = _imageCurrentVisualisation.LoadSpriteAsync(new AssetReferenceT<Sprite>(string.Empty), _imageCurrentVisualisationAsyncOperationHandle);
			}
		}

		/// <summary>
		/// Turning the prompt filter off also resets its prompt image.
		/// </summary>
		public void SetAllowClearPrompt(bool set)
		{
			_containerRemovePromptFilter.enabled = set;
			if (!set)
			{
				_containerRemovePromptFilter.inputPromptImage.ResetImage();
			}
		}

		/// <summary>
		/// Shows the character name and subtitle again when a nameplate is allowed and reverts the
		/// action of the minimised filter prompt. The animator only picks up the flag in
		/// FocusChanged.
		/// </summary>
		private void Minimise()
		{
			_isMinimised = true;

			CenterCharacter focusedCharacter = LocalPlayer.WorldSpaceUI.FocusedCharacter;
			bool setTitle = focusedCharacter != null && focusedCharacter.CanShowNameplate(out _);
			_characterTitleText.gameObject.SetActive(setTitle);
			_characterSubtitleText.gameObject.SetActive(setTitle);

			_minimisedFilterPrompt.RevertAction();
		}

		/// <summary>
		/// Hides the character texts. Focus moves to the minimise button only while the menu is
		/// open, because of the SetFocus override.
		/// </summary>
		private void Maximise()
		{
			_isMinimised = false;

			_characterTitleText.gameObject.SetActive(false);
			_characterSubtitleText.gameObject.SetActive(false);

			SetFocus(_buttonMinimise);
		}

		/// <summary>
		/// The mode is the button's index among its parent's children, cast to the enum. This holds
		/// only if the child order matches the enum values, and a button that is not found leaves
		/// the index at 0. Example: the third child gives mode value 2.
		/// </summary>
		private void OnClickVisualisationMode(UIButton button)
		{
			int index = 0;
			// get index
			for (int i = 0; i < button.transform.parent.childCount; i++)
			{
				if (button.gameObject == button.transform.parent.GetChild(i).gameObject)
				{
					index = i;
					break;
				}
			}

			ToggleVisualisationMode((EnvironmentAttributeVisualisation.AttributeVisualisationMode)index);
		}

		/// <summary>
		/// Requesting the mode already active turns visualisation off. Otherwise the filter is
		/// reset, to all characters by default, before the new mode is shown. Example: with Hygiene
		/// active, Hygiene again gives None.
		/// </summary>
		private void ToggleVisualisationMode(EnvironmentAttributeVisualisation.AttributeVisualisationMode mode, EnvironmentAttributeVisualisation.CharacterFilterMode characterFilter = EnvironmentAttributeVisualisation.CharacterFilterMode.AllCharacters)
		{
			if (LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode == mode)
			{
				SetVisualisationMode(EnvironmentAttributeVisualisation.AttributeVisualisationMode.None);
			}
			else
			{
				ChangeCharacterFilterMode(characterFilter);
				SetVisualisationMode(mode);
			}
		}

		/// <summary>
		/// Does nothing when the mode is already requested, or when it equals _selectedMode unless
		/// force is set. ClearVisualisation passes force so that None always goes through.
		/// </summary>
		private void SetVisualisationMode(EnvironmentAttributeVisualisation.AttributeVisualisationMode mode, bool force = false)
		{
			if (mode != LocalPlayer.EnvironmentAttributeVisualisation.RequestedVisualisationMode && (mode != _selectedMode || force))
			{
				// The tabletop cloud setting is switched off only when it is on, navigation is in
				// world mode and the game mode is sandbox.
				if (SettingsManager.GetCloudSetting(SettingName.TabletopVisEnabled) == 1 && SettingsManager.Nav3DMode == Nav3DMode.WorldMode && App.Instance.GameMode is GameModeSandbox)
				{
					SettingsManager.SetCloudSetting(SettingName.TabletopVisEnabled, 0);
				}
				// The setting records only whether any mode is active, not which one.
				SettingsManager.ChangeSetting(SettingName.VisualisationMode, mode != EnvironmentAttributeVisualisation.AttributeVisualisationMode.None);
				LocalPlayer.EnvironmentAttributeVisualisation.ShowVisualisationMode(mode);

				// The world UI lock is released only when clearing while the hub menu is not
				// visible.
				if (mode == EnvironmentAttributeVisualisation.AttributeVisualisationMode.None && !_hubMenuUI.isMenuVisible)
				{
					VisualisationsWorldUI.LockState(false);
				}
				// impl changed prompts - hide after enabling vis mode for quick comparison
				if (mode != EnvironmentAttributeVisualisation.AttributeVisualisationMode.None)
				{
					Minimise();
				}
			}
		}

		private void ImageCurrentVisualisationAsyncOperationHandleOnCompleted(AsyncOperationHandle<Sprite> sprite)
		{
		}

		private void ChangeCharacterFilterMode(EnvironmentAttributeVisualisation.CharacterFilterMode filterMode)
		{
			LocalPlayer.EnvironmentAttributeVisualisation.SetCharacterFilterMode(filterMode);
		}

		private void OnRemoveVisualisation()
		{
			ClearVisualisation();
		}

		/// <summary>
		/// Sets the setting to false again even when the forced call was skipped because no mode
		/// was requested, then closes the hub menu.
		/// </summary>
		public void ClearVisualisation()
		{
			SetVisualisationMode(EnvironmentAttributeVisualisation.AttributeVisualisationMode.None, true);
			SettingsManager.ChangeSetting(SettingName.VisualisationMode, false);
			_hubMenuUI.CloseMenu();
		}
	}
}
