namespace JALTETOR
{
    /// <summary>
    /// The visual of a blueprint floor area while build mode places, drags or renovates it.
    /// </summary>
    public class FloorAreaVisualBlueprint : FloorAreaVisual
    {
        protected override void RebuildInternal()
        {
        }
    }
}
