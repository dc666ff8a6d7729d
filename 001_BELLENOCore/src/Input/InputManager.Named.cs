using System;

namespace BELLENO.Core.Input;

/// <summary>
/// The named inputs the menus read, and the device their prompts are shown for.
/// </summary>
public partial class InputManager
{
	/// <summary>
	/// Each action is named by its field name, so renaming a field changes the name it is looked up
	/// by.
	/// </summary>
	public static readonly NamedInputAction StaffJobAssignment = new NamedInputAction(nameof(StaffJobAssignment));
	public static readonly NamedInputAction ViewTour = new NamedInputAction(nameof(ViewTour));
	public static readonly NamedInputAction Scroll = new NamedInputAction(nameof(Scroll));
	public static readonly NamedInputAction CorporateWindow = new NamedInputAction(nameof(CorporateWindow));
	public static readonly NamedInputAction CampusManagement = new NamedInputAction(nameof(CampusManagement));
	public static readonly NamedInputAction CourseManagement = new NamedInputAction(nameof(CourseManagement));
	public static readonly NamedInputAction PersonnelMenu = new NamedInputAction(nameof(PersonnelMenu));
	public static readonly NamedInputAction SwitchView = new NamedInputAction(nameof(SwitchView));
	public static readonly NamedInputAction CancelMenu = new NamedInputAction(nameof(CancelMenu));
	public static readonly NamedInputAction EditorCancel = new NamedInputAction(nameof(EditorCancel));
	public static readonly NamedInputAction ToggleMenu = new NamedInputAction(nameof(ToggleMenu));
	public static readonly NamedInputAction ChangeMode = new NamedInputAction(nameof(ChangeMode));
	public static readonly NamedInputAction PageRight = new NamedInputAction(nameof(PageRight));
	public static readonly NamedInputAction NextLevel = new NamedInputAction(nameof(NextLevel));
	public static readonly NamedInputAction PageLeft = new NamedInputAction(nameof(PageLeft));
	public static readonly NamedInputAction PreviousLevel = new NamedInputAction(nameof(PreviousLevel));
	public static readonly NamedInputAction PauseGame = new NamedInputAction(nameof(PauseGame));
	public static readonly NamedInputAction ToggleOverlay = new NamedInputAction(nameof(ToggleOverlay));

	private static PlatformUtils.ControllerType _promptDevice;

	/// <summary>
	/// The device whose button prompts are shown; setting another raises PromptDeviceChanged.
	/// </summary>
	public static PlatformUtils.ControllerType PromptDevice
	{
		get => _promptDevice;
		set
		{
			// Setting the same device again raises no event.
			if (_promptDevice.Equals(value))
				return;
			_promptDevice = value;
			// The field is updated before the event, so handlers that read PromptDevice see the
			// new value.
			PromptDeviceChanged?.Invoke(value);
		}
	}

	public static event Action<PlatformUtils.ControllerType> PromptDeviceChanged;

	public static bool DeviceMatches(PlatformUtils.ControllerType device) => _promptDevice.Equals(device);

	/// <summary>
	/// GetButtonDown and GetKeyDown read the same state; both are true only in the frame of the
	/// press.
	/// </summary>
	public static bool GetButtonDown(NamedInputAction action) => action.WasPressedThisFrame;

	public static bool GetKeyDown(NamedInputAction action) => action.WasPressedThisFrame;

	public static bool GetButton(NamedInputAction action) => action.IsPressed;

	/// <summary>
	/// The action's current value is returned as is, with no dead zone or scaling applied here.
	/// </summary>
	public static float GetAxis(NamedInputAction action) => action.Value;

	/// <summary>
	/// True in the frame the input that changes the prompt device was pressed.
	/// </summary>
	public static bool GetChangePrompt(NamedInputAction action) => action.WasPressedThisFrame;
}
