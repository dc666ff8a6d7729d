namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// Plot items copied in the level editor, ready to paste.
    /// </summary>
    public class PlotLayerClipboard
    {
    }
}
