namespace JALTETOR
{
    /// <summary>
    /// Flags a trigger-anim recipient must carry at run time.
    /// </summary>
    [System.Flags]
    public enum RuntimeFlags
    {
        None = 0,
    }
}
