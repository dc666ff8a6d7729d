namespace JALTETOR
{
    /// <summary>
    /// Watches the input devices so that the UI follows a change of device.
    /// </summary>
    public class InputDevicesChangeObserver
    {
    }
}
