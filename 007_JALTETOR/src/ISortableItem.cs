namespace JALTETOR
{
    /// <summary>
    /// An entry that the item lists sort (ItemListSorter.Compare takes two of these).
    /// </summary>
    public interface ISortableItem
    {
        string FilterTypeName => null;
    }
}
