using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// Reads the generic menu controls from the keyboard's arrow keys.
    /// </summary>
    public class InputHelper
    {
        public static InputHelper Instance { get; } = new InputHelper();

        /// <summary>
        /// True in the frame the control was pressed.
        /// </summary>
        public bool BindingBegan(InputControls control)
        {
            Keyboard keyboard = Keyboard.current;
            if (keyboard == null)
                return false;
            switch (control)
            {
                case InputControls.Generic_Left: return keyboard[Key.LeftArrow].wasPressedThisFrame;
                case InputControls.Generic_Right: return keyboard[Key.RightArrow].wasPressedThisFrame;
                case InputControls.Generic_Up: return keyboard[Key.UpArrow].wasPressedThisFrame;
                case InputControls.Generic_Down: return keyboard[Key.DownArrow].wasPressedThisFrame;
                default: return false;
            }
        }
    }
}
