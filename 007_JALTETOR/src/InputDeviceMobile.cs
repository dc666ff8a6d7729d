namespace JALTETOR
{
    /// <summary>
    /// The player's input device when it is a touch screen.
    /// </summary>
    public class InputDeviceMobile
    {
    }
}
