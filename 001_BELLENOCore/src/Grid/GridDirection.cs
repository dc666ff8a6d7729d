namespace BELLENO.Core.Grid
{
    /// <summary>
    /// Directions along the grid axes.
    /// </summary>
    public enum GridDirection
    {
        PosY = 0,
        PosX = 1,
        NegY = 2,
        NegX = 3,
        /// <summary>
        /// Max is the number of directions, and adding 2 modulo Max gives the opposite direction.
        /// </summary>
        Max = 4,
    }
}
