// Stand-in for the Unity engine's UnityEngine.Rendering.LightProbeUsage, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public enum LightProbeUsage
    {
        Off = 0,
        BlendProbes = 1
    }
}
