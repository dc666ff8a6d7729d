namespace JALTETOR
{
    /// <summary>
    /// The game's connection to Twitch for audience features.
    /// </summary>
    public class GameTwitchConnection
    {
    }
}
