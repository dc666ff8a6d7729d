using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.Serialization;

namespace JALTETOR
{
public class LandscapeBrushDefinition : ScriptableObjectWithID, IKudoshUnlockable
{
  public enum Type
  {
    Terrain,
    Pavement,
  }

  public LocalisedString DisplayName;
  public int Cost;
  /// <summary>
  /// The attribute names the field's own name, so assets saved under "_kudosh" keep loading if the
  /// field is ever renamed.
  /// </summary>
  [FormerlySerializedAs("_kudosh")]
  public int _kudosh;
  public int Kudosh { get { return 0; } }
  public AssetReferenceT<Sprite> Icon;
  /// <summary>
  /// Terrain or Pavement. This selects how the brush paints.
  /// </summary>
  public Type ToolType;
  /// <summary>
  /// Kept as a raw int mask. Its bits are read elsewhere.
  /// </summary>
  public int AreaMask;
  public bool Deprecated;
  public List<ItemsListFilterBase> ListFilters;
  public ItemLevelFilter[] LevelFilters;

  /// <summary>
  /// Defines whether the brush require a regular square grid for its neighbours.
  /// </summary>
  public bool RequiresStraightEdgedNeighbors;

  /// <summary>
  /// Defines whether this brush does not contain a terrain element.
  /// </summary>
  public bool HasNoTerrain;

  /// <summary>
  /// This brush can amend the visibility of the region below to enable/disable terrain rendering
  /// </summary>
  public bool AmendTerrainVisibility;

  /// <summary>
  /// Attributes for this brush.
  /// </summary>
  [System.NonSerialized]
  public LandscapeCellAttributeMap.Attributes Attributes;

  /// <summary>
  /// Material used for terrain when buildings are constructed on top of this tile.
  /// </summary>
  public AssetReferenceT<Material> FloorMaterialReference;

  /// <summary>
  /// Supplies the edge-blend texture ranges for this brush's borders.
  /// </summary>
  public LandscapeBlendProfile BlendProfile;

  /// <summary>
  /// Audio event names stored as strings. A rename on the audio side breaks them silently.
  /// </summary>
  public string PlacementAudioEventName;
  public string PlacementSingleAudioEventName;

  /// <summary>
  /// The brush layer this brush paints into.
  /// </summary>
  public int Layer;

  /// <summary>
  /// When the splat tool shows the brush's interior while placing.
  /// </summary>
  public LandscapeBrushShowSplatMode ShowSplatPlaceMode;

  /// <summary>
  /// Empty as shown. Attributes is NonSerialized, so it is not saved with the asset and has to be
  /// assigned at runtime.
  /// </summary>
  public void Initialise()
  {
  }

  public void CreateIconIfMissing()
  {
  }

  public int KudoshCost()
  {
    return 0;
  }

  public IUnlockable.EType GetUnlockType() { return default(IUnlockable.EType); }
}
}
