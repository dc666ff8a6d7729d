using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The menu that shows the selected item: its tabs, the item inspected and whether it is open.
    /// </summary>
    public class ItemViewMenu
    {
        public static ItemViewMenu Instance { get; } = new ItemViewMenu();

        public ItemsListMenuTab FurnitureTab = new ItemsListMenuTab();
        public ItemsListMenuTab CarryableTab = new ItemsListMenuTab();
        public ItemsListMenuTab ProFilesTab = new ItemsListMenuTab();
        public ItemsListMenuTab ItemDetailsTab = new ItemsListMenuTab();
        public ItemsListMenuTab InventoryTab = new ItemsListMenuTab();
        public ItemsListMenuTab BountiesTab = new ItemsListMenuTab();
        public ProFileBaggageTransferToggle ProFileBaggageTransferToggleComp = new ProFileBaggageTransferToggle();

        private bool _open;

        public ManagedEntity ItemInspected { get; private set; }

        public bool IsOpen() => _open;

        /// <summary>
        /// Flips the open state without changing ItemInspected.
        /// </summary>
        public void ToggleVisibility() => _open = !_open;

        /// <summary>
        /// Changes the item without opening the menu.
        /// </summary>
        public void SetItem(ManagedEntity item)
        {
            ItemInspected = item;
        }

        public void OnInspectEntity(ManagedEntity item)
        {
            ItemInspected = item;
            _open = true;
        }

        /// <summary>
        /// Closing keeps the given item as ItemInspected. Passing null clears it.
        /// </summary>
        public void CloseMenu(ManagedEntity item)
        {
            _open = false;
            ItemInspected = item;
        }
    }
}
