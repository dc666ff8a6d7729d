namespace JALTETOR
{
    /// <summary>
    /// Static access to the game's singleton for the entity systems.
    /// </summary>
    public static class EntitiesGraphicsUtils
    {
        public static EDBSingleton EDBSingleton { get; } = new EDBSingleton();
    }
}
