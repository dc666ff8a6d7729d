namespace JALTETOR
{
    /// <summary>
    /// An object placed on the build grid.
    /// </summary>
    public interface IGridObject
    {
        /// <summary> Why an item could not be placed; None once it is. </summary>
        public enum PlaceItemFail
        {
            Unknown,
            RoomSizeTooSmall,
            DimensionMismatch,
            None
        }
    }
}
