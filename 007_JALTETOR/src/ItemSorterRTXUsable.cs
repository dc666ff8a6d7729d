namespace JALTETOR
{
    /// <summary>
    /// The sorter data of a sorter that is usable only with ray tracing; Used tells whether it is in use.
    /// </summary>
    public class ItemSorterRTXUsable : HubMenuListSortFilter.ItemSorterData
    {
        public bool Used;
    }
}
