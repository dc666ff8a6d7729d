namespace BELLENO.Core
{
    /// <summary>
    /// The music the app plays between game modes. No music plays through the core (the game's own
    /// music manager plays the level music), so Stop has nothing to end.
    /// </summary>
    public static class MusicManager
    {
        public static void Stop()
        {
        }
    }
}
