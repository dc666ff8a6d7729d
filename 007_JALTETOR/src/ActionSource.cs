namespace JALTETOR
{
    /// <summary>
    /// The kind of device a menu input came from (TrainingMenu.ActionSource).
    /// </summary>
    public enum ActionSource
    {
        Mouse,
        Gamepad
    }
}
