// Stand-in for UnityEngine.Rendering.Universal.DepthOfField, not the real one: only the members this project calls.
namespace UnityEngine.Rendering.Universal
{
    /// <summary>A post-processing effect of a volume profile; only its active flag is held.</summary>
    public sealed class DepthOfField : VolumeComponent
    {
    }
}
