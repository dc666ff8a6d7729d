namespace JALTETOR
{
    /// <summary>
    /// The player's input device when it is a keyboard and mouse.
    /// </summary>
    public class InputDeviceKeyboardMouse
    {
    }
}
