namespace BELLENO.Core.UI
{
    /// <summary>
    /// A navigation move a UI element can take part in.
    /// </summary>
    public enum UINavigationAction
    {
        MoveUp,
        MoveDown,
        MoveLeft,
        MoveRight,
    }
}
