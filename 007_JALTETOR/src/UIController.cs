using System;
using BELLENO.Core.Input;
using UnityEngine.InputSystem;

namespace JALTETOR
{
	/// <summary>
	/// The player's UI input: handlers that every performed game action reaches, whichever menu is open.
	/// </summary>
	public class UIController
	{
		public void RegisterGlobalKeypress(Action<InputAction.CallbackContext> handler)
		{
			if (InputManager.Instance == null)
			{
				return;
			}
			foreach (InputAction action in InputManager.Instance.Controls.asset)
			{
				action.performed += handler;
			}
		}

		public void UnregisterGlobalKeypress(Action<InputAction.CallbackContext> handler)
		{
			if (InputManager.Instance == null)
			{
				return;
			}
			foreach (InputAction action in InputManager.Instance.Controls.asset)
			{
				action.performed -= handler;
			}
		}
	}
}
