namespace JALTETOR
{
    /// <summary>
    /// A point on a game item where a character performs an interaction; the reachability checks
    /// key their results by it.
    /// </summary>
    public class InteractionLocator
    {
        /// <summary> The item the locator belongs to. </summary>
        public GameItemInstance ParentItem { get; set; }
    }
}
