namespace JALTETOR
{
    /// <summary>
    /// Names of the menu sound effects (ApplicationManager.SFX).
    /// </summary>
    public static class SFXDefines
    {
        public enum ID
        {
            HUDMenuSelect,
            HUDMenuClose
        }
    }
}
