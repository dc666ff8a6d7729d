namespace JALTETOR
{
    /// <summary>
    /// The radial menu that opens over a hub menu. While DisableAutoRemove is set it stays when the
    /// menu under it closes.
    /// </summary>
    public class UIRadialMenu
    {
        public static UIRadialMenu Instance { get; set; }

        public bool DisableAutoRemove { get; set; }
    }
}
