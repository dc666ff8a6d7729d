/*
 * A class with no base type that exposes a static Instance with a private setter, a
 * CurrentInputDevice, and a static Initialise entry point that takes the generated InputActions.
 * Controller-type subscribers are kept as SubscribedMethod records behind a custom add/remove
 * event. Each record stores the delegate, its target and method as strings, and an IsStatic flag.
 * Static helpers classify an InputDevice into a ControllerType, and _controlState keeps one bool
 * per InputActionMap.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Users;
using UnityEngine.InputSystem.Controls;
using UnityEngine.UI;
using UnityEngine.InputSystem.Layouts;
using static BELLENO.Core.PlatformUtils;

namespace BELLENO.Game
{
	public class InputDeviceFilterManager
	{
		public static void Initialise(JALTETOR.InputActions inputActions)
		{
		}

		public event Action OnDeviceDisable;

		/// <summary>
		/// Explicit add and remove accessors mean there is no compiler-made backing delegate.
		/// _onControllerTypeChangedSubscribers is the list declared for these subscribers.
		/// </summary>
		public event Action<ControllerType> OnControllerTypeChanged
		{
			add
			{
			}
			remove
			{
			}
		}

		public static InputDeviceFilterManager Instance { get; private set; }

		public InputDevice CurrentInputDevice { get; private set; }

		private List<InputDeviceFilterManager.SubscribedMethod> _onControllerTypeChangedSubscribers;

		private InputDevice _pairedDevice;

		private JALTETOR.InputActions _inputActions;

		/// <summary>
		/// A Dictionary, so each InputActionMap can hold at most one stored bool.
		/// </summary>
		private Dictionary<InputActionMap, bool> _controlState;

		private void OnDeviceChanged(InputDevice inputDevice, InputDeviceChange change)
		{
		}

		public void Destroy()
		{
		}

		/// <summary>
		/// Because the class derives from no MonoBehaviour, Unity does not call this or
		/// OnApplicationFocus by itself, and an owner has to call them.
		/// </summary>
		public void Update()
		{
		}

		private InputDevice GetMostRecentDevice()
		{
			return null;
		}

		private void OnInputChanged(InputUser user, InputUserChange change, InputDevice device)
		{
		}

		public static ControllerType DetermineControllerType(InputDevice device)
		{
			return default(ControllerType);
		}

		private void RefreshCurrentInputDevice(InputDevice device, bool force = false)
		{
		}

		public void TrySetKeyboardAndMouseAsCurrentInputDevice()
		{
		}

		public static bool CurrentControllerTypeIsGamePad()
		{
			return default;
		}

		public static bool IsInputDeviceAGamePad(InputDevice device)
		{
			return default;
		}

		public static ControllerType GetControllerType()
		{
			return default(ControllerType);
		}

		public void OnApplicationFocus(bool focus)
		{
		}

		private void StoreControlState()
		{
		}

		private void ResetAllInputActions()
		{
		}

		public void CacheDevice()
		{
		}

		public void RestoreDevice(bool set)
		{
		}

		/// <summary>
		/// A struct, so reading an entry from the list gives a copy, and a changed field must be
		/// written back to the list.
		/// </summary>
		private struct SubscribedMethod
		{
			public Delegate Delegate;

			public string Target;

			public string Method;

			public bool IsStatic;
		}
	}
}
