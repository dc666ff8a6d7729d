using UnityEngine;

namespace BELLENO.Core.Input;

/// <summary>
/// The menu actions and the any-input check that cutscenes read.
/// </summary>
public partial class InputManager
{
	/// <summary>
	/// The value of a menu action this frame.
	/// </summary>
	public struct MenuActionValue
	{
		public Vector2 Value2D;
	}

	public MenuActionValue MenuAction(InputConstants.MenuAction action)
	{
		switch (action)
		{
			case InputConstants.MenuAction.Move:
				return new MenuActionValue { Value2D = new Vector2(UnityEngine.Input.GetAxis("Horizontal"), UnityEngine.Input.GetAxis("Vertical")) };
			default:
				return default;
		}
	}

	/// <summary>
	/// Whether any key, button or the main mouse button went down this frame.
	/// </summary>
	public bool AnyInputTriggered()
	{
		return UnityEngine.Input.GetButtonDown("Submit") || UnityEngine.Input.GetButtonDown("Cancel") || UnityEngine.Input.GetMouseButton(0) || UnityEngine.Input.inputString.Length > 0;
	}
}
