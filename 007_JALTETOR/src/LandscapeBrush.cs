using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
/// <summary>
/// Wraps a definition with runtime ids so it can be filtered and sorted in item lists.
/// </summary>
public class LandscapeBrush : IFilterableItem, ISortableItem
{
  public LocalisedString NameToFilter { get { return default(LocalisedString); } }

  public LandscapeBrushDefinition Definition;
  /// <summary>
  /// Runtime ids. They are not taken from the definition.
  /// </summary>
  public int BrushID;
  public int LayerID;

  public List<ItemsListFilterBase> GetFilters() { return null; }
  public ItemLevelFilter[] GetLevelFilters() { return null; }
}
}
