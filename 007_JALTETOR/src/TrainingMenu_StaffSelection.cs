/*
 * A training sub-menu that lists staff as rows of TrainingMenu_StaffSelectionRow.Data, built on
 * TrainingSubMenu's list, sort-filter and scroll-view plumbing. Four tabs (all, teachers,
 * assistants, janitors) each pair a Tab value with its UITab, beside a title label. The class has
 * handlers for staff arrival, destruction and training completion and for row toggles. It can also
 * highlight a staff member, and it remembers the last one highlighted so that row can be selected
 * again without passing the staff member in.
 */
using System;
using TMPro;
using I2.Loc;
using JALTETOR.UI;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    public class TrainingMenu_StaffSelection : TrainingSubMenu<TrainingMenu_StaffSelectionRow.Data>
    {
        /// <summary>
        /// Serializable, so each tab's enum value and its UITab can be set together in the
        /// Inspector.
        /// </summary>
        [Serializable]
        private struct TabWithData
        {
            public Tab TabType;
            public UITab TabElement;
        }

        private enum Tab
        {
            All,
            Teachers,
            Assistants,
            Janitors,
        }

        [SerializeField] private TabWithData _tabAll;
        [SerializeField] private TabWithData _tabTeachers;
        [SerializeField] private TabWithData _tabAssistants;
        [SerializeField] private TabWithData _tabJanitors;
        [SerializeField] private TMP_Text _tabTitle;
        
        private Tab _currentTab = Tab.All;
        private TrainingMenu_StaffSelectionRow.Data _selectedData = null;

        private bool _focusOnRefresh = false;

        public bool IsSortFilterUIActive => default;

        public override void Setup(TrainingMenu parentMenu)
        {
        }

        public override void Cleanup()
        {
        }

        public void ResetFocus()
        {
        }
        
        private void Refresh(bool scroll = false, bool closeExpandedRows = false)
        {
        }

        public void SelectElement(StaffInstance staff, bool setFocus = true)
        {
        }

        /// <summary>
        /// Last staff member passed to HighlightStaff(staff, setFocus); in this class only that
        /// overload assigns it.
        /// </summary>
        private StaffInstance _highlightedStaff;

        /// <summary> Selects the staff member's row; setFocus also gives the list input focus. </summary>
        public void HighlightStaff(StaffInstance staff, bool setFocus)
        {
            // Stored before selecting so the parameterless overload can later repeat the same
            // selection.
            _highlightedStaff = staff;
            SelectElement(staff, setFocus);
        }

        /// <summary> Selects the last highlighted staff member's row again. </summary>
        public void HighlightStaff(bool setFocus)
        {
            // Does nothing until a staff member has been highlighted once; for example, after
            // HighlightStaff(teacher, false), HighlightStaff(true) selects that teacher's row
            // again and also gives the list focus.
            if (_highlightedStaff != null)
                SelectElement(_highlightedStaff, setFocus);
        }

        protected override void RegisterEvents()
        {
        }

        protected override void UnregisterEvents()
        {
        }

        private void SelectAll()
        {
        }

        private void SelectTeachers()
        {
        }

        private void SelectAssistants()
        {
        }

        private void SelectJanitors()
        {
        }

        private void SelectTab(Tab tab, bool force = false)
        {
        }

        private void ClearSelection()
        {
        }

        public override void UpdateInput()
        {
        }
        
        private void OnStaffCreated(CharacterEvents.Staff.Arrived e)
        {
        }

        private void OnStaffDestroyed(CharacterEvents.Staff.Destroyed e)
        {
        }

        protected override void RefreshListData()
        {
        }

        public override void OnItemCreated(ScrollViewItem scrollViewItem)
        {
        }

        protected override void OnItemsRefreshed()
        {
        }

        private void PopulateAllStaffData()
        {
        }

        private void PopulateStaffData(EStaffType staffType)
        {
        }
        
        private void OnTrainingComplete(CharacterEvents.Staff.TrainingComplete trainingComplete)
        {
        }

        private void OnStaffRowToggle(TrainingMenu_StaffSelectionRow row, bool toggle)
        {
        }
    }
}
