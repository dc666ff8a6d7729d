namespace JALTETOR
{
    /// <summary>
    /// The backgrounds a HUD list is drawn on.
    /// </summary>
    public enum HUDBackground
    {
        SelectBackground
    }
}
