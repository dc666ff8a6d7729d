namespace JALTETOR
{
    /// <summary>
    /// The cursor mode that places procedural items (paths, fences...) by dragging.
    /// </summary>
    public class CursorModePlaceProceduralItem : CursorMode
    {
        public enum PlacementMode
        {
            Line
        }
    }
}
