/*
 * Declares an advice sub-menu that acts as a scroll-view data provider. Each Data entry holds an
 * index, summary text, an addressable atlased sprite icon and an advisor message style. It keeps a
 * serialized ScrollViewContent, an OverviewAdviceMenuItem prefab, a list of Data and a flag for
 * focusing the first item. Its lifecycle, refresh and input methods have empty bodies.
 */
using System.Collections.Generic;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class OverviewAdviceMenu : OverviewSubMenu, IScrollViewContentDataProvider
    {
        [SerializeField]
        private ScrollViewContent _scrollViewContent;

        [SerializeField]
        private OverviewAdviceMenuItem _prefabAdvice;

        private bool _focusFirstItem;

        private List<Data> _data;

        public void Awake()
        {
        }

        public void OnDestroy()
        {
        }

        public override void Setup()
        {
        }

        public override void Activate()
        {
        }

        public override void Deactivate()
        {
        }

        public void RefreshData()
        {
        }

        public override void UpdateInput(ref UINavigationFocus currentFocus)
        {
        }

        private void OnItemsRefreshed()
        {
        }

        /// <summary>
        /// Returns 0, so the provider reports no items.
        /// </summary>
        public int GetItemDataCount()
        {
            return 0;
        }

        public ScrollViewItem GetItemPrefab()
        {
            return null;
        }

        /// <summary>
        /// Returns null for every index.
        /// </summary>
        public ScrollViewItem.IData GetItemData(int index)
        {
            return null;
        }

        public void OnItemCreated(ScrollViewItem scrollViewItem)
        {
        }

        /// <summary>
        /// Implements ScrollViewItem.IData, so instances can be passed to ScrollViewItem.Refresh;
        /// Index is a settable property while the other members are plain public fields.
        /// </summary>
        public class Data : ScrollViewItem.IData
        {
            public int Index { get; set; }

            public string Summary;

            public AssetReferenceAtlasedSprite Icon;

            public EAdvisorMessageStyle Style;
        }
    }
}
