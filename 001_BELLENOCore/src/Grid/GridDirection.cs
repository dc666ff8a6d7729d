namespace BELLENO.Core.Grid
{
    /// <summary>
    /// Directions along the grid axes.
    /// </summary>
    public enum GridDirection
    {
        /// <summary>
        /// No direction (no preference); outside the range that Max counts.
        /// </summary>
        None = -1,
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
