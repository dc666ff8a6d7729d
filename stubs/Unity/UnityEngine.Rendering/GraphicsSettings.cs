// Stand-in for the Unity engine's UnityEngine.Rendering.GraphicsSettings, not the real one: only the members this project calls.
namespace UnityEngine.Rendering
{
    public static class GraphicsSettings
    {
        public static RenderPipelineAsset renderPipelineAsset { get; set; }
        public static RenderPipelineAsset currentRenderPipeline => QualitySettings.renderPipeline ?? renderPipelineAsset;
    }
}
