namespace JALTETOR
{
    /// <summary>
    /// The generic menu controls.
    /// </summary>
    public enum InputControls
    {
        Generic_Left,
        Generic_Right,
        Generic_Up,
        Generic_Down,
    }
}
