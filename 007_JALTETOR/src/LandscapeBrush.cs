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

  /// <summary>
  /// The brush's material, and whether it draws the interior of its cells (not only the edges).
  /// </summary>
  public UnityEngine.Material Material;
  public bool ShowInterior;

  /// <summary>
  /// Set by Update once the brush has a definition to size its tools from.
  /// </summary>
  public bool HasInitialisedToolSizes { get; private set; }

  private bool _needsRebuild;

  public void InitialiseFromDefinition(LandscapeBrushDefinition definition)
  {
    Definition = definition;
    LayerID = definition != null ? definition.Layer : 0;
    _needsRebuild = true;
  }

  /// <summary>
  /// Marks the brush for a rebuild on its next Update.
  /// </summary>
  public void ForceRebuild()
  {
    _needsRebuild = true;
  }

  public void Update()
  {
    if (_needsRebuild)
    {
      HasInitialisedToolSizes = Definition != null;
      _needsRebuild = false;
    }
  }

  public void Destroy()
  {
    if (Material != null)
      UnityEngine.Object.Destroy(Material);
    Material = null;
    Definition = null;
    HasInitialisedToolSizes = false;
  }

  public List<ItemsListFilterBase> GetFilters() { return null; }
  public ItemLevelFilter[] GetLevelFilters() { return null; }
}
}
