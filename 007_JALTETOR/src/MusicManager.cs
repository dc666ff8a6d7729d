namespace JALTETOR
{
    /// <summary>
    /// Plays the level music.
    /// </summary>
    public class MusicManager
    {
    }
}
