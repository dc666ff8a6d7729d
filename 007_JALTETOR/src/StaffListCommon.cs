/*
 * Static helpers shared by the staff list screens. Most of them take a caller-owned List of
 * RowData, which they populate, filter or sort through a HubMenuListSortFilter, or re-index
 * against a selected row index. CountStaff takes four tab labels: all staff, teachers, assistants
 * and janitors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    public static partial class StaffListCommon
    {
        public static void CountStaff(TMP_Text tabAll, TMP_Text tabTeachers, TMP_Text tabAssistants, TMP_Text tabJanitors)
        {
        }

        /// <summary>
        /// cacheStaffOnTour is a caller-supplied list of ChallengeInstance_StaffOnTour, the same
        /// type that RowData.OnTour holds.
        /// </summary>
        public static void PopulateStaffData(List<StaffListCommon.RowData> data, List<ChallengeInstance_StaffOnTour> cacheStaffOnTour, EStaffType staffType = EStaffType.Max)
        {
        }

        public static void FilterData(List<StaffListCommon.RowData> data, HubMenuListSortFilter sortFilter)
        {
        }

        /// <summary>
        /// sortUp is passed separately from sortFilter, so the sort direction is its own argument.
        /// </summary>
        public static void SortData(List<StaffListCommon.RowData> data, HubMenuListSortFilter sortFilter, bool sortUp)
        {
        }

        public static void UpdateDataIndexes(List<StaffListCommon.RowData> data, int selectedRowIndex)
        {
        }

        /// <summary>
        /// Implements ScrollViewItem.IData, which is the type StaffJobAssignmentUI_Row.Refresh
        /// receives.
        /// </summary>
        public class RowData : ScrollViewItem.IData
        {
            public int Index { get; set; }

            public bool Selected;

            public ChallengeInstance_StaffOnTour OnTour;

            public StaffInstance Staff;

            /// <summary> What the row warns about. </summary>
            public ERowWarning Warnings;
        }

        /// <summary>
        /// Only None is declared, so it is the only named value RowData.Warnings can hold.
        /// </summary>
        public enum ERowWarning
        {
            None
        }
    }
}
