/*
 * Exposes a layout priority plus maximum width and height.
 */
namespace BELLENO.Core.UI.LayoutGroup
{
    public interface IMaxSizeLayoutElement
    {
        int layoutPriority { get; }
        float maxWidth { get; }
        float maxHeight { get; }
    }
}
