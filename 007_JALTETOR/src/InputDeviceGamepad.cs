namespace JALTETOR
{
    /// <summary>
    /// The player's input device when it is a gamepad.
    /// </summary>
    public class InputDeviceGamepad
    {
    }
}
