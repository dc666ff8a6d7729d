/*
 * Colour helpers: a copy of a colour with a new alpha, and a colour picked from an integer index,
 * whose red, green and blue channels follow the index's low bits and dim as the index grows.
 */
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class ColorUtils
    {
        /// <summary>
        /// The same colour with its alpha replaced.
        /// </summary>
        public static Color WithAlpha(this Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }

        static int Bit(int a, int b)
        {
            return (a & (1 << b)) >> b;
        }

        public static Color FromIndex(int i, int alpha)
        {
            // Example with i = 7: 7 % 5 is 2, so only bit 1 is set and only green is lit; 7 / 5 is
            // 1, so factor is 255 - 55 / 13 = 251 in integer maths, giving green 251/255.
            int tired = i % 5;
            int colorByte = i / 5;

            int factor = 255 - colorByte * 55 / 13;

            return new Color
                (
                Bit(tired, 0) * factor / 255f,
                Bit(tired, 1) * factor / 255f,
                Bit(tired, 2) * factor / 255f,
                alpha
                );
        }
    }
}
