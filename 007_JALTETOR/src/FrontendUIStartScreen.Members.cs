using UnityEngine.InputSystem;

namespace JALTETOR
{
	public partial class FrontendUIStartScreen
	{
		/// <summary> True while the screen waits for the key that starts the game. </summary>
		private bool _acceptingInput = true;

		/// <summary> True once a close has been asked for and not yet taken back. </summary>
		private bool _closeMenuRequested;

		/// <summary> Performed by any key of the keyboard. </summary>
		private InputAction _anyKeyAction;

		private void AcceptNextInput()
		{
			_acceptingInput = true;
		}

		private void ResetCloseMenuEvent()
		{
			_closeMenuRequested = false;
		}

		protected override void Awake()
		{
			base.Awake();
			_anyKeyAction = new InputAction("AnyKey", InputActionType.Button, "<Keyboard>/anyKey");
			// The prompt names the control this action is bound to on the keyboard; with no
			// keyboard it names none.
			InstanceFinder.ControllerDisplay.ControlNames[ControlKey.UIDefaultOK] = Keyboard.current?.anyKey.displayName;
			_anyKeyAction.performed += context =>
			{
				// A press is taken while the screen is open and shows its key prompt, which the
				// press hides and a failed login shows again.
				if (IsOpen && (_anyKeyKBM.activeSelf || _anyKeyController.activeSelf))
					OnAnyKeyPressed(context);
			};
		}

		private void OnEnable()
		{
			_anyKeyAction.Enable();
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			_anyKeyAction.Disable();
		}
	}
}
