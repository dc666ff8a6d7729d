// Stand-in for the Unity engine's UnityEngine.RenderSettings, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>The scene's lighting settings, held as values.</summary>
    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }
}
