// Stand-in for the Unity engine's UnityEngine.Rendering.RenderPipelineAsset, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    /// <summary>The base of a render pipeline's settings asset.</summary>
    public abstract class RenderPipelineAsset : ScriptableObject
    {
    }
}
