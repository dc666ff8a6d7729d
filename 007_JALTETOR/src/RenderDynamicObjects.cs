namespace JALTETOR
{
    /// <summary>
    /// The reflection probe that overrides the campus lighting (a room's captured lighting), shared
    /// by the renderers of dynamic objects; cleared when no override is in use.
    /// </summary>
    public static class RenderDynamicObjects
    {
        public static string OverrideReflectionProbeName;

        public static UnityEngine.Object OverrideReflectionProbeObject;

        public static OverrideReflectionProbeConfig OverrideReflectionProbeCoonfig = new OverrideReflectionProbeConfig();

        public static bool OverrideDiffuseSHLighting;
    }
}
