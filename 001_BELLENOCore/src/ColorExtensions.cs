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
        public static Color Lerp(Color a, Color b, float blend)
        {
            blend = Mathf.Clamp01(blend);
            return new Color(a.r + (b.r - a.r) * blend, a.g + (b.g - a.g) * blend, a.b + (b.b - a.b) * blend, a.a + (b.a - a.a) * blend);
        }
    }
}
