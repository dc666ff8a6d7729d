namespace JALTETOR
{
    /// <summary>
    /// Flags a trigger-anim recipient takes by default.
    /// </summary>
    [System.Flags]
    public enum DefaultFlags
    {
        None = 0,
    }
}
