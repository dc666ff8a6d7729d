/*
 * Supplies advisor advice rows to a ScrollViewContent through IScrollViewContentDataProvider. The
 * scroll view asks it for a row count, a prefab, data by index and a created-item callback. The
 * rows are held as a list of nested Data records, each carrying a Summary string.
 */
using System.Collections.Generic;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;

namespace JALTETOR
{
    public class OverviewMenuAdvisorAdvice : MonoBehaviour, IScrollViewContentDataProvider
    {
        [SerializeField]
        private ScrollViewContent _scrollViewContent;

        [SerializeField]
        private OverviewAdviceMenuItem _prefabAdvice;
        private List<OverviewMenuAdvisorAdvice.Data> _data;
        private void Awake() { }
        private void OnEnable() { }
        public int GetItemDataCount() => default;
        /// <summary>
        /// Every row uses the same OverviewAdviceMenuItem prefab, returned as its ScrollViewItem
        /// base type.
        /// </summary>
        public ScrollViewItem GetItemPrefab() => _prefabAdvice;
        public ScrollViewItem.IData GetItemData(int index) => null;
        public void OnItemCreated(ScrollViewItem scrollViewItem) { }
        public class Data : ScrollViewItem.IData
        {
            public string Summary;
            public int Index => 0;
        }
    }
}
