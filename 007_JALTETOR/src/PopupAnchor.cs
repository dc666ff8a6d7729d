namespace JALTETOR
{
    /// <summary>
    /// Where a popup is placed on screen.
    /// </summary>
    public enum PopupAnchor
    {
        GameCenter,
    }
}
