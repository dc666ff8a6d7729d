using System;

namespace JALTETOR
{
    /// <summary>
    /// The item's name, its item-only categories and its interaction table.
    /// </summary>
    public partial class GameItemDefinition
    {
        /// <summary>
        /// The name the item is shown and looked up by.
        /// </summary>
        public string Name;

        /// <summary>
        /// The item-only categories this item belongs to.
        /// </summary>
        public EDBItemOnlyCategory[] ItemCategories = Array.Empty<EDBItemOnlyCategory>();

        /// <summary>
        /// The tag interactions of the item, or null when it has none.
        /// </summary>
        public TagInteractionTable Interactions;

        public bool ContainsItemCategory(EDBItemOnlyCategory category)
        {
            return ItemCategories != null && Array.IndexOf(ItemCategories, category) >= 0;
        }
    }
}
