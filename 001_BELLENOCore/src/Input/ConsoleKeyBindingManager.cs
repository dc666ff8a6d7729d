/*
 * Keeps console command bindings for keyboard keys and for gamepad buttons, each binding holding a
 * command string and its argument array, alongside the InputManager it works with.
 */
using System.Collections.Generic;
using BELLENO.Core.Logging;
using UnityEngine;

namespace BELLENO.Core.Input
{
    class ConsoleKeyBindingManager
    {
        private readonly InputManager _inputManager;

        private readonly List<KeyBinding> _keyBindings;

        private readonly List<GamepadBinding> _gamepadBindings;

        /// <summary>
        /// Numbers the sixteen buttons from 0 to 15 in a fixed order.
        /// </summary>
        private enum GamepadButton
        {
            A = 0,
            B = 1,
            X = 2,
            Y = 3,
            Start = 4,
            Select = 5,
            LeftTrigger = 6,
            RightTrigger = 7,
            LeftShoulder = 8,
            RightShoulder = 9,
            LeftStick = 10,
            RightStick = 11,
            DPadUp = 12,
            DPadDown = 13,
            DPadLeft = 14,
            DPadRight = 15,
        }

        private class KeyBinding
        {
            public KeyCode KeyCode;
            public string Command;
            public string[] Args;
        }

        private class GamepadBinding
        {
            /// <summary>
            /// A list, so a gamepad binding can name several buttons rather than one.
            /// </summary>
            public List<GamepadButton> ButtonCodes;
            public string Command;
            public string[] Args;
            /// <summary>
            /// Per-binding state kept between checks; key bindings have no such field.
            /// </summary>
            public bool WasActive;
        }
    }
}
