using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One staff member's row in the job-assignment list.
    /// </summary>
    public class StaffJobAssignmentUI_ListMember : ScrollViewItem
    {
        [SerializeField]
        private UINavigationFocus _navigationFocus;

        public override UINavigationFocus NavigationFocus => _navigationFocus;

        /// <summary> Whether the row takes input. </summary>
        public bool Interactable { get; set; }

        public StaffListCommon.RowData RowData => Data as StaffListCommon.RowData;

        public void RefreshState(bool bSelectTopElement)
        {
            Refresh(Data);
        }

        public void RefreshJobAssignmentChoices()
        {
            Refresh(Data);
        }
    }
}
