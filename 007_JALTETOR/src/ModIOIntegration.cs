using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The game's list of user mods; nothing fills it.
    /// </summary>
    public static class ModIOIntegration
    {
        public static List<string> Mods { get; } = new List<string>();

        /// <summary>
        /// Asks for the mods from the given page on; returns how many are known.
        /// </summary>
        public static int GetAllMods(int page)
        {
            return page <= 0 ? Mods.Count : 0;
        }
    }
}
