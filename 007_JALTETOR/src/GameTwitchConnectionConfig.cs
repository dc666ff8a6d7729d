namespace JALTETOR
{
    /// <summary>
    /// Settings of the game's Twitch connection.
    /// </summary>
    public class GameTwitchConnectionConfig : BELLENO.Core.Serialisation.ScriptableObjectWithID
    {
    }
}
