using System.Collections.Generic;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// Sortable items that can also be filtered by name, category and level.
    /// </summary>
    public interface IFilterableItem : ISortableItem
    {
        LocalisedString NameToFilter { get; }

        List<ItemsListFilterBase> GetFilters();

        /// <summary>
        /// Level filters are returned separately from the general filter list.
        /// </summary>
        ItemLevelFilter[] GetLevelFilters();

        /// <summary>
        /// The id the favourites list stores: the definition's ID where the item has one.
        /// </summary>
        int GetFavoriteId() => this is BELLENO.Core.Serialisation.IObjectWithID withId ? withId.ID : 0;
    }
}
