using System;
using UnityEngine;
using UnityEngine.InputSystem;

namespace BELLENO.Core.Input;

/// <summary>
/// The inputs the room build menu reads: gamepad mode, triggers and stick, mouse buttons, and the
/// floor brush controls.
/// </summary>
public partial class InputManager
{
	public static readonly NamedInputAction ConfirmPressed = new NamedInputAction(nameof(ConfirmPressed));

	public static readonly NamedInputAction BuildOptionsDragFill = new NamedInputAction(nameof(BuildOptionsDragFill));

	public static readonly NamedInputAction BuildOptionsBrushModeToggle = new NamedInputAction(nameof(BuildOptionsBrushModeToggle));

	/// <summary>
	/// Whether the menus are driven by a gamepad as on consoles.
	/// </summary>
	public bool ConsoleGamePadMode { get; set; }

	public bool LeftTriggerPressed => Gamepad.current != null && Gamepad.current.leftTrigger.isPressed;

	public bool RightTriggerPressed => Gamepad.current != null && Gamepad.current.rightTrigger.isPressed;

	public bool LeftStickHasInput => Gamepad.current != null && Gamepad.current.leftStick.ReadValue() != Vector2.zero;

	public bool BuildOptionsDragFillPressed => BuildOptionsDragFill.IsPressed;

	public bool BuildOptionsBrushModeTogglePressed => BuildOptionsBrushModeToggle.WasPressedThisFrame;

	/// <summary>
	/// Whether the floor brush adds cells (otherwise it removes them); raising the add or subtract
	/// event sets it.
	/// </summary>
	public bool BuildControlModeIsAdd { get; private set; } = true;

	public event Action OnFloorModeAddEvent;

	public event Action OnFloorModeSubEvent;

	public void SetFloorModeAdd()
	{
		BuildControlModeIsAdd = true;
		OnFloorModeAddEvent?.Invoke();
	}

	public void SetFloorModeSub()
	{
		BuildControlModeIsAdd = false;
		OnFloorModeSubEvent?.Invoke();
	}

	public bool MouseButtonDown(int button) => UnityEngine.Input.GetMouseButtonDown(button);

	public bool MouseButtonHeld(int button) => UnityEngine.Input.GetMouseButton(button);

	/// <summary>
	/// The cursor over the build grid.
	/// </summary>
	public GridCursor CursorOnGrid { get; } = new GridCursor();

	public class GridCursor
	{
		/// <summary>
		/// Whether a click on the grid is taken; cleared while an action started by a click is
		/// pending.
		/// </summary>
		public bool AllowedToClickAgain { get; private set; } = true;

		public void SetAllowedToClickAgain(bool allowed)
		{
			AllowedToClickAgain = allowed;
		}
	}
}
