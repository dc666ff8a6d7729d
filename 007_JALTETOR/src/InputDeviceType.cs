namespace JALTETOR
{
    /// <summary> The kind of device that drives the pointer. </summary>
    public enum InputDeviceType
    {
        Mouse,
        VirtualMouse
    }
}
