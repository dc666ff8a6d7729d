namespace JALTETOR
{
    /// <summary>
    /// What the player's input is driving: the world or the UI.
    /// </summary>
    public enum NavigationState
    {
        NAVIGATING_WORLD,
        NAVIGATING_UI,
    }
}
