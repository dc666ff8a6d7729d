namespace JALTETOR
{
    /// <summary>
    /// The platforms the game builds for.
    /// </summary>
    public enum PlatformIDs
    {
        standalone,
        nx,
    }
}
