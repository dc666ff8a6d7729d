namespace JALTETOR
{
    /// <summary>
    /// Text helpers for the game's interface.
    /// </summary>
    public static class TPCGUI
    {
        public static string GetNameUnderQuotationMarks(string name) => "\"" + name + "\"";

        /// <summary>
        /// A prestige level as shown to the player (whole levels).
        /// </summary>
        public static string PrestigeText(this float level) => ((int)level).ToString();
    }
}
