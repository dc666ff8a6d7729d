namespace JALTETOR
{
    /// <summary>
    /// One entry of a variation database: the item it applies to, the variation that overrides it, and where it sorts.
    /// </summary>
    [System.Serializable]
    public class GameItemVariationSpec
    {
        [System.Serializable]
        public class VariationReference
        {
            public GameItemVariationDefinition Asset;
        }

        public ItemIdentity Identity;

        public VariationReference OverrideItemReference = new VariationReference();

        public int SortOrder;

        public bool DevBuildOnly;
    }
}
