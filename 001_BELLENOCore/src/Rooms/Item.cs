namespace BELLENO.World.Rooms
{
    /// <summary>
    /// A placed room item, as the level editor sees its placement.
    /// </summary>
    public class Item
    {
        public enum PlacementState
        {
            ValidPlacement,
            InvalidPlacement
        }
    }
}
