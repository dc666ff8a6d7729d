namespace JALTETOR
{
    /// <summary>
    /// The key actions the level editor reads.
    /// </summary>
    public enum KeyAction
    {
        UI_SECONDARY_ACTION,
        ROTATE_LEFT,
        ROTATE_RIGHT
    }
}
