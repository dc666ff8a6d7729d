namespace JALTETOR
{
    /// <summary>
    /// Whether moderation of purchased content is blocked while a level runs.
    /// </summary>
    public static class BlockPurchasedModeration
    {
        public static bool Active { get; set; }
    }
}
