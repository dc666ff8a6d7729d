// Stand-in for the Unity engine's UnityEngine.RenderSettings, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The scene's lighting settings, held as values.</summary>
    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
        public static float ambientIntensity { get; set; } = 1f;
        public static bool fog { get; set; }
        public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogDensity { get; set; } = 0.01f;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static Light sun { get; set; }
        public static float reflectionIntensity { get; set; } = 1f;
        public static Texture customReflection { get; set; }
    }
}
