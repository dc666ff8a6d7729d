namespace JALTETOR
{
    /// <summary>
    /// An item laid as a track (a path of pieces).
    /// </summary>
    public class TrackDefinition : GameItemDefinition
    {
    }
}
