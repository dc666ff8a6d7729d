namespace BELLENO.Core.Input
{
    /// <summary>
    /// Mouse button types.
    /// </summary>
    public enum MouseButton
    {
        /// <summary>
        /// These match Unity's mouse button indices: 0 left, 1 right, 2 middle.
        /// </summary>
        Left = 0,
        Right = 1,
        Middle = 2
    }
}
