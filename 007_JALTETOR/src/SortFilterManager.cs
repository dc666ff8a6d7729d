namespace JALTETOR
{
    /// <summary>
    /// The sort filters of the screens that keep theirs while the game runs, one per screen list.
    /// </summary>
    public static class SortFilterManager
    {
        /// <summary>
        /// The training screen's qualification list.
        /// </summary>
        public static readonly HubMenuListSortFilter TRAININGSCREEN_QUALIFICATIONS = new HubMenuListSortFilter();
    }
}
