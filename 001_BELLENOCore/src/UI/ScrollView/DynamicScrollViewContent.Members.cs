using BELLENO.Core.Utils;
using UnityEngine;

namespace BELLENO.Core.UI.ScrollView
{
    /// <summary>
    /// The content's item supply and the lookup of the data behind a focus.
    /// </summary>
    public partial class DynamicScrollViewContent
    {
        /// <summary>
        /// An item from the shared pool of the content's items (as Prepopulate takes them); a copy
        /// of the item prefab when no pool is registered.
        /// </summary>
        private ExpandableScrollViewItem GetItem()
        {
            ExpandableScrollViewItem item = GetPool(out SharedPrefabPool pool) ? pool.Spawn<ExpandableScrollViewItem>() : null;
            if (item == null && _itemPrefab != null)
                item = Instantiate(_itemPrefab, _contentRectTransform);
            return item;
        }

        /// <summary>
        /// Hands an item back to the shared pool, or destroys it when there is none.
        /// </summary>
        private void ReturnItem(ExpandableScrollViewItem item)
        {
            if (GetPool(out SharedPrefabPool pool))
                pool.Return(item);
            else if (item != null)
                Destroy(item.gameObject);
        }

        /// <summary>
        /// The data that a focus stands for: the focus itself when it is an item's navigation
        /// target, else none.
        /// </summary>
        private ScrollViewItem.IData GetToFocus(UINavigationFocus focus)
        {
            return focus as ScrollViewItem.IData;
        }

        private ScrollViewItem.IData GetToFocus(GameObject focus)
        {
            return focus != null ? GetToFocus(focus.GetComponent<UINavigationFocus>()) : null;
        }
    }
}
