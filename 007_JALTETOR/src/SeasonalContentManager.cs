namespace JALTETOR
{
    /// <summary>
    /// Knows which seasonal content pack is active; the pack picks the seasonal overrides
    /// (menus, music, lighting) through SeasonalContentConfig.
    /// </summary>
    public class SeasonalContentManager
    {
        public enum ContentPack
        {
            None
        }

        public ContentPack CurrentContentPack { get; private set; } = ContentPack.None;

        /// <summary> The pack to apply the next time <see cref="ApplySeason"/> runs. </summary>
        public ContentPack RequestedContentPack { get; set; } = ContentPack.None;

        public void ApplySeason()
        {
            CurrentContentPack = RequestedContentPack;
        }
    }
}
