namespace JALTETOR
{
    /// <summary>
    /// The cursor mode that selects game items; selectedItem is the item picked, or null.
    /// </summary>
    public class SelectCursor : CursorMode
    {
        public GameItemInstance selectedItem;
    }
}
