namespace JALTETOR
{
    /// <summary>
    /// Localisation term names, by dictionary.
    /// </summary>
    public static class Locs
    {
        public static class Marketing
        {
            public static class Campaigns
            {
                /// <summary>
                /// Each term is the "Campaigns/" category path followed by the term name.
                /// </summary>
                public const string CancelMessage = "Campaigns/CancelMessage";
                public const string Cancel = "Campaigns/Cancel";
                public const string CancelDesc = "Campaigns/CancelDesc";
            }
        }
    }
}
