using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// The input device the player used last.
    /// </summary>
    public static class InputDeviceManager
    {
        public static InputDevice LastDevice { get; set; }
    }
}
