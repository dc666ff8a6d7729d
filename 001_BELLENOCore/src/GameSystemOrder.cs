namespace BELLENO.Core
{
    /// <summary>
    /// For each update list of GameSystems, how many systems, counted from the first added, keep
    /// running while the game is paused; the systems from this index on pause with the game.
    /// </summary>
    public enum GameSystemOrder
    {
        UnpausedUpdate = 0,
        UnpausedPostUpdate = 0,
        UnpausedLateUpdate = 0,
        UnpausedFixedUpdate = 0,
    }
}
