/*
 * Declares a preferences panel for controls, configured almost entirely through Unity-serialized
 * fields. These fields supply binding-row and header prefabs, action names to skip, pairs of
 * action names, one GameObject per console gamepad layout, and the toggles and sliders of the
 * input settings page. Two modes, InputSettings and GamePadLayout, correspond to the two tab
 * buttons. The public rebind and exclusion-pair queries return false for any arguments.
 */
using System.Collections.Generic;
using System.Text;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.InputSystem;
using Slider = UnityEngine.UI.Slider;

namespace JALTETOR;

public class PreferencesPanelControls : PreferencesPanel
{
	/// <summary>
	/// Pairs an InputAction with an index into its bindings, the UI row that displays that binding,
	/// and the controller type it was created for; _bindEntries holds these entries.
	/// </summary>
	private struct InputEntry
	{
		public InputAction InputAction;

		public int InputBindingIndex;

		public PreferencesInputBinding Row;

		public PlatformUtils.ControllerType ControllerType;
	}

	/// <summary>
	/// Marked serializable so Unity can edit the _conflictExclusionPairs array in the inspector as
	/// First and Second string pairs.
	/// </summary>
	[System.Serializable]
	private struct ConflictExclusionPair
	{
		public string First;

		public string Second;
	}

	/// <summary>
	/// Holds one container plus five layout objects, one for each value of GamepadType: Switch,
	/// PS4, PS5, Xbox One and Series X.
	/// </summary>
	[System.Serializable]
	private struct GamePadLayoutDef
	{
		public GameObject Contents;

		public GameObject LayoutSwitch;

		public GameObject LayoutPS4;

		public GameObject LayoutPS5;

		public GameObject LayoutXbone;

		public GameObject LayoutXbSeries;
	}

	/// <summary>
	/// Groups the widgets of the InputSettings tab: an initial focus target, five toggle sliders
	/// and four sensitivity sliders.
	/// </summary>
	[System.Serializable]
	private struct InputSettings
	{
		public GameObject Contents;

		public UINavigationFocus InitalFocus;

		public WidgetToggleSlider RoomItemSnapToggle;

		public WidgetToggleSlider InvertCameraPitchToggle;

		public WidgetToggleSlider InvertCameraYawToggle;

		public WidgetToggleSlider CameraEdgeScrollingToggle;

		public WidgetToggleSlider DisableControllerToggle;

		public Slider PanSensitivity;

		public Slider PitchSensitivity;

		public Slider RotateSensitivity;

		public Slider ZoomSensitivity;
	}

	/// <summary>
	/// Selects which tab's contents are active; _initialMode is set in the inspector and
	/// _currentMode holds the active tab at runtime.
	/// </summary>
	public enum Mode
	{
		InputSettings,
		GamePadLayout
	}

	private enum GamepadType
	{
		XboxOne,
		SeriesX,
		PS4,
		PS5,
		Switch
	}

	[SerializeField]
	private PreferencesMenu _preferencesMenu;

	[SerializeField]
	private PlatformActionImageConfig _platformActionImageConfig;

	[SerializeField]
	private PreferencesInputBinding _inputBindingRowPrefab;

	[SerializeField]
	private GameObject _sectionHeaderPrefab;

	[SerializeField]
	private bool _spawnKeyboardBindings;

	[SerializeField]
	private bool _spawnGamepadBindings;

	/// <summary>
	/// Initialised to an empty list, so a fresh instance reads no names rather than null.
	/// </summary>
	[SerializeField]
	private List<string> _inputActionNamesToSkip = new List<string>();

	[SerializeField]
	private ConflictExclusionPair[] _conflictExclusionPairs;

	[SerializeField]
	private string _staffAssignmentInputActionName;

	[SerializeField]
	private string _upgradesVisualisationInputActionName;

	[SerializeField]
	private Mode _initialMode;

	[SerializeField]
	private UIOptionCollection _tabCollection;

	[SerializeField]
	private UIButton _inputSettingsTabButton;

	[SerializeField]
	private UIButton _gamepadLayoutTabButton;

	[SerializeField]
	private GamePadLayoutDef _gamePadLayout;

	[SerializeField]
	private InputSettings _inputSettings;

	/// <summary>
	/// These private fields have no SerializeField attribute, so Unity does not persist them; they
	/// exist only at runtime.
	/// </summary>
	private Preferences _preferences;

	private Mode _currentMode;

	private StringBuilder _stringBuilder = new StringBuilder();

	private List<InputEntry> _bindEntries = new List<InputEntry>();

	public void Setup(Preferences preferences)
	{
	}

	private void Awake()
	{
	}

	public override void Show(UINavigableElement root)
	{
	}

	public override void Hide()
	{
	}

	public override void ResetToDefaults()
	{
	}

	public void SyncToCurrentSettings()
	{
	}

	public void SetMode(Mode mode)
	{
	}

	private void SetMode_Internal(Mode mode)
	{
	}

	private void InitInputActionMap(string term, InputActionMap inputActionMap, PlatformUtils.ControllerType controllerType)
	{
	}

	private void InitInputActionMap(string term, InputActionMap[] inputActionMaps, PlatformUtils.ControllerType controllerType)
	{
	}

	private void InitInputActionMapHeader(string term)
	{
	}

	private void InitInputActionMapBindings(string term, InputActionMap inputActionMap, PlatformUtils.ControllerType controllerType, HashSet<string> occurances)
	{
	}

	/// <summary>
	/// Public overload keyed by controller type; the private overload below takes a binding group
	/// tag string instead. Both return false.
	/// </summary>
	public bool CanRebindInputBinding(PlatformUtils.ControllerType controllerType, InputAction inputAction, int bindingIndex)
	{
		return false;
	}

	private bool CanRebindInputBinding(string groupTag, InputAction inputAction, int bindingIndex)
	{
		return false;
	}

	/// <summary>
	/// Returns false for any pair of names, whatever the contents of _conflictExclusionPairs.
	/// </summary>
	public bool IsConflictExclusionPair(string first, string second)
	{
		return false;
	}

	private void InitInputBindingRow(string term, PlatformUtils.ControllerType controllerType, KeyboardLayout.LayoutFamily keyboardLayout, InputAction inputAction, int bindingIndex)
	{
	}

	private void UpdateInputBindingRow(PlatformUtils.ControllerType controllerType, KeyboardLayout.LayoutFamily keyboardLayout, InputAction inputAction, int inputBindingIndex, PreferencesInputBinding bindingRow)
	{
	}

	private void OnUseRoomItemSnap(bool value)
	{
	}

	private void OnInvertCameraPitchToggle(bool value)
	{
	}

	private void OnInvertCameraYawToggle(bool value)
	{
	}

	private void OnCameraEdgeScrollingToggle(bool value)
	{
	}

	private void OnDisableControllerToggle(bool value)
	{
	}

	/// <summary>
	/// This sensitivity handler and the three after it are static, so they cannot read the panel's
	/// instance fields.
	/// </summary>
	private static void UpdatePanSensitivity(float value)
	{
	}

	private static void UpdatePitchSensitivity(float value)
	{
	}

	private static void UpdateRotateSensitivity(float value)
	{
	}

	private static void UpdateZoomSensitivity(float value)
	{
	}
}
