using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The game's named colours.
    /// </summary>
    public static class Palette
    {
        private static readonly Dictionary<string, Color> _colours = new Dictionary<string, Color>();

        public static void SetColor(string name, Color colour) => _colours[name] = colour;

        /// <summary>
        /// The colour of that name; white when none is set.
        /// </summary>
        public static Color ExtractColor(string name) => _colours.TryGetValue(name, out var colour) ? colour : Color.white;
    }
}
