namespace BELLENO.Core.Input
{
    /// <summary>
    /// Directions for HUD navigation buttons.
    /// </summary>
    public enum HUDControlDirection
    {
        /// <summary>
        /// The values are implicit, running 0 to 3 as Up, Down, Left, Right.
        /// </summary>
        Up,
        Down,
        Left,
        Right,
    }
}
