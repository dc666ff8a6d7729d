namespace JALTETOR
{
    /// <summary>
    /// An overlay panel's localisation rules.
    /// </summary>
    public static class OverlayPanel
    {
        public static class Localization
        {
            /// <summary>
            /// Prefix of a text shown as it is, with no lookup: the rest is a line number.
            /// </summary>
            public const string LOC_FORCE_TEXT_ = "LOC_FORCE_TEXT_";
        }
    }
}
