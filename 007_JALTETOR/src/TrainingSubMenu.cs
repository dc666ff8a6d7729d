/*
 * Abstract base for training sub-menus that act as the IScrollViewContentDataProvider for a
 * DynamicScrollViewContent, with T fixed to the row data type each subclass lists. It holds the
 * parent TrainingMenu, a sort-filter and its UI, HUD input actions and the _data list. Subclasses
 * fill that list in RefreshListData and may override the hooks for setup, cleanup, input, item
 * creation, refresh, scrolling, navigation and event registration.
 */
using System.Collections.Generic;
using I2.Loc;
using TMPro;
using UnityEngine;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;

namespace JALTETOR
{
    public abstract class TrainingSubMenu<T> : MonoBehaviour, IScrollViewContentDataProvider where T : ScrollViewItem.IData 
    {
        [SerializeField] protected HubMenuListSortFilterUI _sortFilterUI = null;

        [SerializeField] protected DynamicScrollViewContent _scrollViewContent = null;
        [SerializeField] protected ScrollViewItem _rowItemPrefab = null;
        /// <summary>
        /// Serialized default of 15; a value set in the Inspector overrides it.
        /// </summary>
        [SerializeField] protected int _poolSize = 15;

        protected TrainingMenu _parentMenu = null;
        protected HubMenuListSortFilter _sortFilter = null;
        protected HubMenuListSortFilterUI _activeFilterUI = null;

        /// <summary>
        /// Readonly, so the list object stays the same for the menu's life and is filled or cleared
        /// in place rather than replaced.
        /// </summary>
        protected readonly List<T> _data = new List<T>();

        protected InputActions.HUDActions _hudActions = null;
        
        /// <summary>
        /// Every concrete sub-menu must supply this.
        /// </summary>
        protected abstract void RefreshListData();
        
        public void Awake()
        {
        }
        
        public virtual void Setup(TrainingMenu parentMenu)
        {
        }

        public virtual void Cleanup()
        {
        }
        
        public UINavigationFocus GetFirstListElement()
        {
            return null;
        }
        
        public virtual void UpdateInput()
        {
        }
        
        // IScrollViewContentDataProvider
        public int GetItemDataCount()
        {
            return 0;
        }
        
        public ScrollViewItem GetItemPrefab()
        {
            return null;
        }
        
        public ScrollViewItem.IData GetItemData(int index)
        {
            return null;
        }
        
        public virtual void OnItemCreated(ScrollViewItem scrollViewItem)
        {
        }
        
        protected virtual void OnItemsRefreshed()
        {
        }
        
        protected virtual void OnScrolled()
        {
        }
        
        protected virtual void BuildNavigation()
        {
        }

        protected virtual void RegisterEvents()
        {
        }

        protected virtual void UnregisterEvents()
        {
        }

        private void OnSubMenuSwitched(TrainingMenu.TrainingSubMenu subMenu)
        {
        }
        
        private void NullActiveFilter()
        {
        }

        private void OnDestroy()
        {
        }
    }
}
