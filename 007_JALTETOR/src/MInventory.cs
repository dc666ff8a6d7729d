namespace JALTETOR
{
    /// <summary>
    /// Inventory item flags and the validation outcome of an item in a floor area.
    /// </summary>
    public static class MInventory
    {
        public enum ItemFlags
        {
            HasCustomisations,
            SubRoomReceiver,
            HasControllerSlotFlag,
            IsOfficeItem,
        }

        /// <summary>
        /// Whether the item is to be removed from the floor area: an item without a definition,
        /// or not in the floor area's items, is removed.
        /// </summary>
        public static ItemValidationManager.AddRemoveItemTargetOutcome ItemAddRemoveOutcomeValueSwitch(ItemValidationManager validationManager, GameItemInstance item, FloorAreaInstance floorArea, int inventoryIndexRelativeToParent)
        {
            bool keep = item != null && item.GetDefinition() != null && floorArea != null && floorArea.AllItemInstances.Contains(item);
            return new ItemValidationManager.AddRemoveItemTargetOutcome { ShouldRemove = !keep };
        }
    }
}
