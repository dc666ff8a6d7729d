/*
 * Supplies a scroll view with an item count, a prefab, per-index item data and an item-creation
 * hook.
 */
namespace BELLENO.Core.UI.ScrollView
{
    public interface IScrollViewContentDataProvider
    {
        int GetItemDataCount();
        ScrollViewItem GetItemPrefab();
        ScrollViewItem.IData GetItemData(int index);
        void OnItemCreated(ScrollViewItem scrollViewItem);
    }
}
