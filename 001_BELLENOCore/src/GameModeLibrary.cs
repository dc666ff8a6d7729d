using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// The game mode configs the app can switch to, gathered once when the app starts.
    /// </summary>
    public static class GameModeLibrary
    {
        private static readonly List<GameModeConfig> _configs = new List<GameModeConfig>();

        public static IReadOnlyList<GameModeConfig> Configs => _configs;

        /// <summary>
        /// Gathers every game mode config loaded.
        /// </summary>
        public static void Initialise()
        {
            _configs.Clear();
            _configs.AddRange(Resources.FindObjectsOfTypeAll<GameModeConfig>());
        }
    }
}
