using System;
using System.Collections.Generic;

namespace JALTETOR
{
    public static partial class StaffListCommon
    {
        /// <summary>
        /// One row per staff member whose name holds the search text (every one when it is empty),
        /// filtered by the sort filter and numbered in order.
        /// </summary>
        public static List<StaffListCommon.RowData> SetupListData(List<StaffInstance> staff, List<StaffJobType> jobTypes, HubMenuListSortFilter sortFilter, string query)
        {
            List<StaffListCommon.RowData> data = new List<StaffListCommon.RowData>();
            if (staff == null)
            {
                return data;
            }
            foreach (StaffInstance staffInstance in staff)
            {
                string name = staffInstance.DisplayName ?? string.Empty;
                if (string.IsNullOrEmpty(query) || name.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    data.Add(new StaffListCommon.RowData { Staff = staffInstance });
                }
            }
            FilterData(data, sortFilter);
            for (int i = 0; i < data.Count; i++)
            {
                data[i].Index = i;
            }
            return data;
        }
    }
}
