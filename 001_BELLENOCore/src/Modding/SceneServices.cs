namespace BELLENO.Core.Modding
{
    /// <summary>
    /// Settings that the scene's components read when they start: the application's config, and
    /// whether the scene's renderers are driven by the project's own renderer (UsePO) instead of
    /// GPU instancing.
    /// </summary>
    public static class SceneServices
    {
        public static ApplicationConfig ApplicationConfig { get; set; }

        public static bool UsePO { get; set; }
    }
}
