// Stand-in for UnityEngine.Rendering.Universal.AntialiasingMode, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    public enum AntialiasingMode
    {
        None,
        FastApproximateAntialiasing,
        SubpixelMorphologicalAntiAliasing,
        TemporalAntiAliasing
    }
}
