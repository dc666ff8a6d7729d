namespace BELLENO.Core.UI
{
    /// <summary>
    /// How a button treats pointer events; StickyPressed keeps it pressed once clicked.
    /// </summary>
    public enum UIPointerEventPriority
    {
        Default,
        StickyPressed
    }
}
