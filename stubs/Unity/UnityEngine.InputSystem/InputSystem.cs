// Stand-in for UnityEngine.InputSystem.InputSystem, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    /// <summary>
    /// Holds the devices and the enabled actions. Devices come only from AddDevice (there is no
    /// hardware); a value set with InputState.Change is passed to the enabled actions bound to it.
    /// </summary>
    public static class InputSystem
    {
        private static readonly List<InputDevice> _devices = new List<InputDevice>();
        private static readonly List<InputAction> _enabledActions = new List<InputAction>();
        private static int _nextDeviceId = 1;

        public static ReadOnlyArray<InputDevice> devices => new ReadOnlyArray<InputDevice>(_devices.ToArray());

        public static event Action<InputDevice, InputDeviceChange> onDeviceChange;

        public static TDevice AddDevice<TDevice>(string name = null) where TDevice : InputDevice, new()
        {
            TDevice device = new TDevice();
            if (name != null)
                device.name = name;
            AddDevice(device);
            return device;
        }

        public static void AddDevice(InputDevice device)
        {
            if (device.added)
                return;
            device.deviceId = _nextDeviceId++;
            _devices.Add(device);
            if (device is Gamepad gamepad)
                Gamepad._all.Add(gamepad);
            device.MakeCurrent();
            onDeviceChange?.Invoke(device, InputDeviceChange.Added);
        }

        public static void RemoveDevice(InputDevice device)
        {
            if (!_devices.Remove(device))
                return;
            if (device is Gamepad gamepad)
                Gamepad._all.Remove(gamepad);
            device.deviceId = InputDevice.InvalidDeviceId;
            onDeviceChange?.Invoke(device, InputDeviceChange.Removed);
        }

        /// <summary>Starts a new input frame: wasPressedThisFrame and the like refer to it.</summary>
        public static void Update() => InputState.updateCount++;

        internal static void ActionEnabled(InputAction action)
        {
            if (!_enabledActions.Contains(action))
                _enabledActions.Add(action);
        }

        internal static void ActionDisabled(InputAction action) => _enabledActions.Remove(action);

        internal static void OnControlChanged(InputControl control)
        {
            if (control.device != null && !control.device.enabled)
                return;
            foreach (InputAction action in _enabledActions.ToArray())
                action.OnControlChanged(control);
        }
    }
}
