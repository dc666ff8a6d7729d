using System;

namespace JALTETOR
{
    /// <summary>
    /// The sort and filter panel's events that the training menu's lists listen to.
    /// </summary>
    public partial class HubMenuListSortFilterUI
    {
        /// <summary>
        /// Run when the sort and filter leave the list empty, and when a sort filter is picked.
        /// </summary>
        public Action<TrainingMenu.TrainingSubMenu> OnSortFilterEmpty;
        public Action<TrainingMenu.TrainingSubMenu> OnSelectSortFilter;
    }
}
