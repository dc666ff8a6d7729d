namespace JALTETOR
{
    /// <summary>
    /// Sent when a plot layer is shown, hidden or its input changes.
    /// </summary>
    public class PlotLayerVisibilityOrInputChanged : BELLENO.Core.IGameEvent
    {
    }
}
