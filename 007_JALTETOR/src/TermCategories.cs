namespace JALTETOR
{
    /// <summary>
    /// The categories of the localisation terms that are keyed by an asset's name.
    /// </summary>
    public static class TermCategories
    {
        public const string OBJECTIVES_NAMES = "Objectives/Names";
        public const string OBJECTIVES_DESCRIPTIONS = "Objectives/Descriptions";
    }
}
