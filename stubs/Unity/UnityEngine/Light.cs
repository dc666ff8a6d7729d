// Stand-in for the Unity engine's UnityEngine.Light, not the real one: only the members this project calls.
namespace UnityEngine
{
    /// <summary>A light's settings, held; lights nothing.</summary>
    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public float innerSpotAngle { get; set; } = 21.8f;
        public float shadowStrength { get; set; } = 1f;
        public int cullingMask { get; set; } = -1;
        public LightmapBakeType lightmapBakeType { get; set; } = LightmapBakeType.Realtime;
    }
}
