// Stand-in for the Unity engine's UnityEngine.ColorUtility, not the real one: only the members this project calls.
namespace UnityEngine
{
    public static class ColorUtility
    {
        /// <summary>
        /// The colour as eight hex digits RRGGBBAA, each channel clamped to 0..1 and scaled to 0..255.
        /// </summary>
        public static string ToHtmlStringRGBA(Color color)
        {
            static int Channel(float v) => (int)System.MathF.Round(Mathf.Clamp01(v) * 255f);
            return $"{Channel(color.r):X2}{Channel(color.g):X2}{Channel(color.b):X2}{Channel(color.a):X2}";
        }
    }
}
