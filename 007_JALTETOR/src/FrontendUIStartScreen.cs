/*
 * Start screen that waits for any key. It shows a keyboard-and-mouse or controller prompt based on
 * the control shown for ControlKey.UIDefaultOK, and on a press it requests an async load of the
 * title level. On a full-load boot it also shows the loading view and starts login, whose callback
 * closes the menu. Closing starts the screen transition only when an access token exists;
 * otherwise it shows the prompt again.
 */
using System.Collections;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
	public partial class FrontendUIStartScreen : MenuBase
	{
		public GameObject _anyKeyController;
		public GameObject _anyKeyKBM;
		public GameObject _loading;
		public Animator _animator;
		private int _forceShowParamName;
		private Coroutine _loginCoroutine;

		public override void OpenMenu()
		{
			base.OpenMenu();
			ShowAnyKeyMessage();
		}

		private void ShowAnyKeyMessage()
		{
			var control = InstanceFinder.ControllerDisplay.GetControllerVisuals(ControlKey.UIDefaultOK).ControlName;
			Debug.LogWarning(control);

			// These control names show the keyboard and mouse prompt; every other value shows the
			// controller prompt.
			if (control == "Any Key" || control == "LeftButton")
			{
				_anyKeyController.SetActive(false);
				_anyKeyKBM.SetActive(true);

				return;
			}

			_anyKeyController.SetActive(true);
			_anyKeyKBM.SetActive(false);
		}

		private void OnLoggedIn()
		{
			CloseMenu();
		}

		public override void CloseMenu(IHUDElement requestFrom = null)
		{
			if (InstanceFinder.NetworkInfoProvider.HasAccessToken)
			{
				// Input is accepted again and the close event reset only when the transition
				// notification is accepted.
				if (InstanceFinder.EventSystem.Notify(TransitionStateChangeAction.StartTransition(this, /*isQuitting:*/ false)))
				{
					AcceptNextInput();
					ResetCloseMenuEvent();
				}
			}
			else
			{
				ShowAnyKeyMessage();
			}
		}

		private void OnAnyKeyPressed(InputAction.CallbackContext obj)
		{
			// When the boot state is not a full-load type, the title level loads without login or
			// the loading view.
			if (SkipFrontend())
			{
				new Event.Shell.AsyncLevelLoad.Request
				{
					Async = true,
					IsFrontEnd = false,
					LevelLabel = BELLENOSceneManager.Title,
					LevelItemTransitionData = default,
				}.Send();

				return;
			}

			_anyKeyController.SetActive(false);
			_anyKeyKBM.SetActive(false);
			_loading.SetActive(true);
			_animator.SetBool(_forceShowParamName, true);

			new Event.Shell.AsyncLevelLoad.Request
			{
				Async = true,
				IsFrontEnd = false,
				LevelLabel = BELLENOSceneManager.Title,
				LevelItemTransitionData = default,
			}.Send();

			_loginCoroutine = StartCoroutine(AsyncLogin());
		}

		private IEnumerator AsyncLogin()
		{
			// Login is given OnLoggedIn as its callback, and the coroutine then finishes without
			// waiting on login.
			NetworkDataProvider.Login(OnLoggedIn);

			// Keep our coroutine reference clean
			_loginCoroutine = null;
			yield break;
		}

		private static bool SkipFrontend() => InstanceFinder.EventSystem.GetCurrentBootStateType().IsSubtypeOf(typeof(IBootState_FullLoad)) == false;
	}
}
