namespace JALTETOR
{
    /// <summary>
    /// Plays the level music according to the current music state. One manager is made at start
    /// and reached through Instance.
    /// </summary>
    public class MusicManager
    {
        /// <summary>
        /// The manager made last by CreateMusicManagerObject; null before that.
        /// </summary>
        public static MusicManager Instance { get; private set; }

        public MusicState State { get; private set; }

        public static MusicManager CreateMusicManagerObject(string name, bool inLevel)
        {
            Instance = new MusicManager();
            return Instance;
        }

        /// <summary>
        /// Switches the music of the current manager; does nothing before one is made.
        /// </summary>
        public static void SetState(MusicState state)
        {
            if (Instance != null)
            {
                Instance.State = state;
            }
        }

        public void Update()
        {
        }
    }
}
