using Rewired;

namespace JALTETOR
{
    /// <summary>
    /// The game's input players: the main one (menus, gameplay), the mouse, and the virtual mouse
    /// driven by a stick; and which of the two mice drives the pointer now.
    /// </summary>
    public static class RewiredInput
    {
        public static Player Player { get; } = new Player(0);
        public static Player MousePlayer { get; } = new Player(1);
        public static Player VirtualMousePlayer { get; } = new Player(2);

        public static InputDeviceType CurrentMouseInputDeviceType =>
            VirtualMouse.Enabled ? InputDeviceType.VirtualMouse : InputDeviceType.Mouse;

        public static Player CurrentMouseInputDevice =>
            CurrentMouseInputDeviceType == InputDeviceType.VirtualMouse ? VirtualMousePlayer : MousePlayer;

        /// <summary> Passes a read of the input on; true when the input fired. </summary>
        public static bool PopulateRewiredInput(bool input) => input;

        /// <summary> Switches the pointer between the mouse and the virtual mouse. </summary>
        public static void ToggleVirtualMouse()
        {
            VirtualMouse.Enabled = !VirtualMouse.Enabled;
        }
    }
}
