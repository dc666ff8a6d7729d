namespace JALTETOR
{
    /// <summary>
    /// Which ambience sound plays over each part of the campus.
    /// </summary>
    public class AudioAmbienceMap
    {
    }
}
