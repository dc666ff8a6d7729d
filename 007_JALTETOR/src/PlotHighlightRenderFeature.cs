using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    /// <summary>
    /// Render pass that draws the plot highlight, set up from a PlotHighlightRenderConfig.
    /// </summary>
    public class PlotHighlightRenderFeature : ScriptableRendererFeature
    {
        public PlotHighlightRenderConfig PlotHighlightRenderConfig { get; set; }
    }
}
