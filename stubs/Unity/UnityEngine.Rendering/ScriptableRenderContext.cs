// Stand-in for the Unity engine's UnityEngine.Rendering.ScriptableRenderContext, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    /// <summary>The render context a pipeline callback is handed; records nothing.</summary>
    public struct ScriptableRenderContext
    {
        public void Submit()
        {
        }
    }
}
