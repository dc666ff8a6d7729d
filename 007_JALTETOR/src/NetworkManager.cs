namespace JALTETOR
{
    /// <summary>
    /// The shared session's connection: whether this player joins a game already running, and the host's level.
    /// </summary>
    public class NetworkManager
    {
        public static NetworkManager Instance { get; set; } = new NetworkManager();

        public bool ConnectingToExistingGame;

        public LevelConfig LevelConfig;
    }
}
