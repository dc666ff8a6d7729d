using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// The game's controls read straight from the devices: the pointer, and named buttons bound to
    /// keys, grouped by the menu that uses them.
    /// </summary>
    public static class GameControls
    {
        /// <summary>
        /// A named button and the key it is bound to.
        /// </summary>
        public readonly struct Control
        {
            public readonly string Name;
            public readonly Key Key;

            public Control(string name, Key key)
            {
                Name = name;
                Key = key;
            }
        }

        public static class RadialMenu
        {
            public static readonly Control PreviousHorizontal = new Control(nameof(PreviousHorizontal), Key.LeftArrow);
            public static readonly Control NextHorizontal = new Control(nameof(NextHorizontal), Key.RightArrow);
            public static readonly Control PreviousVertical = new Control(nameof(PreviousVertical), Key.UpArrow);
            public static readonly Control NextVertical = new Control(nameof(NextVertical), Key.DownArrow);
        }

        public static class UI
        {
            public static readonly Control UISubmit = new Control(nameof(UISubmit), Key.Enter);
            public static readonly Control UICancel = new Control(nameof(UICancel), Key.Escape);
        }

        /// <summary>
        /// The pointer's position in screen pixels (z is 0); the origin when there is no pointer.
        /// </summary>
        public static Vector3 GetPointerPosition(bool screenSpace)
        {
            Pointer pointer = Pointer.current;
            if (pointer == null)
                return Vector3.zero;
            Vector2 position = pointer.position.ReadValue();
            return new Vector3(position.x, position.y, 0f);
        }

        /// <summary>
        /// True in the frame the control's key went down.
        /// </summary>
        public static bool GetButtonDown(Control control, GameControlsAction context = default)
        {
            Keyboard keyboard = Keyboard.current;
            return keyboard != null && keyboard[control.Key].wasPressedThisFrame;
        }

        /// <summary>
        /// True while the control's key is held.
        /// </summary>
        public static bool GetButton(Control control, GameControlsAction context = default)
        {
            Keyboard keyboard = Keyboard.current;
            return keyboard != null && keyboard[control.Key].isPressed;
        }
    }
}
