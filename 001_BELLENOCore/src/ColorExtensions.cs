using UnityEngine;

namespace BELLENO.Extensions
{
    /// <summary>
    /// Colour helpers.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// The colour blend of the way from a to b, each channel alpha included; blend is held to 0..1.
        /// </summary>
        public static Color Lerp(Color a, Color b, float blend) => Color.Lerp(a, b, blend);
    }
}
