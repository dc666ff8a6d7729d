// Stand-in for the Unity engine's UnityEngine.Rendering.RenderPipelineManager, not the real one: only the members this project calls.
using System;

namespace UnityEngine.Rendering
{
    /// <summary>The render pipeline's camera callbacks; the player stand-in renders no frames, so they are only held.</summary>
    public static class RenderPipelineManager
    {
        public static event Action<ScriptableRenderContext, Camera> beginCameraRendering;
        public static event Action<ScriptableRenderContext, Camera> endCameraRendering;
    }
}
