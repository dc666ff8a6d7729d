namespace JALTETOR
{
    /// <summary> The pointer moved with a controller's stick instead of a mouse. </summary>
    public static class VirtualMouse
    {
        public static bool Enabled { get; internal set; }
    }
}
