namespace JALTETOR
{
    /// <summary>
    /// Which music the music manager plays.
    /// </summary>
    public enum MusicState
    {
        OutOfLevel,
    }
}
