namespace BELLENO.Core.DebugScreens
{
    /// <summary>
    /// The debug window that lists the tags active on the selected object.
    /// </summary>
    public static class DebugActiveTagWindow
    {
        /// <summary>
        /// The class links to this window are logged under.
        /// </summary>
        public const string CLASS_IDENTIFIER = "DebugActiveTagWindow";
    }
}
