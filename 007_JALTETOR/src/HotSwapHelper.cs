namespace JALTETOR
{
    /// <summary>
    /// Marks a swap of loaded content in progress; menus hold their refreshes until it is done.
    /// </summary>
    public static class HotSwapHelper
    {
        public static bool Pending { get; set; }
    }
}
