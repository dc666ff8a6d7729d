using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings of the plot highlight render pass.
    /// </summary>
    public class PlotHighlightRenderConfig : ScriptableObjectWithID
    {
    }
}
