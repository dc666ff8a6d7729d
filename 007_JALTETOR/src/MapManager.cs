namespace JALTETOR
{
    /// <summary>
    /// The map as game modes reach it: its mods, its macro map, and the hashed level left last.
    /// </summary>
    public static class MapManager
    {
        public static ModsManager ModsManager { get; set; } = new ModsManager();

        public static MacroMap MacroMap { get; set; } = new MacroMap();

        public static int LevelsLeft { get; private set; }

        public static void OnHashLevelLeave() => LevelsLeft++;
    }
}
