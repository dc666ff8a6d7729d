/*
 * Holds the overlay's material references and rewrites their alpha from the LevelEditorConfig's
 * PlotTileMaterialAlpha. The tile materials are taken by reference from LevelEditorConfig, so the
 * editing, unselected and selected sets end up pointing at the same four materials, and changing
 * the alpha edits those shared materials in place. GetMaterialForPlotTileTypeAndDisplayMode redoes
 * that alpha write on most lookups before choosing a material by tile type. The per-layer getters
 * ignore their layer argument and return a single base material.
 */
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
  /// <summary>
  /// A class used to retain references to shared materials that are used during level editor mode.
  /// </summary>
  public partial class LevelEditorPlotVisualOverlayConfig
  {
    // LevelEditorConfig
    private LevelEditorConfig _levelEditorConfig;

    /// <summary>
    /// UpdateMaterials fills this set and the selected set with the same four references from
    /// LevelEditorConfig.
    /// </summary>
    private Material _materialPlotUnselectedTileInvalid;
    private Material _materialPlotUnselectedTileDefault;
    private Material _materialPlotUnselectedTileUnbuildable;
    private Material _materialPlotUnselectedTileNoNavigation;
    private Material _materialPlotSelectedTileInvalid;
    private Material _materialPlotSelectedTileDefault;
    private Material _materialPlotSelectedTileUnbuildable;
    private Material _materialPlotSelectedTileNoNavigation;

    /// <summary>
    /// The four tile entries get the same references as the sets above; the subtraction material is
    /// returned for kSubtraction tiles without any alpha change.
    /// </summary>
    private Material _materialPlotEditingTileInvalid;
    private Material _materialPlotEditingTileDefault;
    private Material _materialPlotEditingTileUnbuildable;
    private Material _materialPlotEditingTileNoNavigation;
    private Material _materialPlotEditingTileSubtraction;

    /// <summary>
    /// UpdateLayerMaterials fills only Base; the other three are set to null.
    /// </summary>
    private Material _materialPlotOutlineLayerBase;
    private Material _materialPlotOutlineLayerUnbuilt;
    private Material _materialPlotOutlineLayerBuilt;
    private Material _materialPlotOutlineLayerBuiltUp;

    /// <summary>
    /// Only the Base field of each of these three sets is read by the getters below.
    /// </summary>
    private Material _materialPlotItemLayerBase;
    private Material _materialPlotItemLayerUnbuilt;
    private Material _materialPlotItemLayerBuilt;
    private Material _materialPlotItemLayerBuiltUp;

    private Material _materialPlotChildAreaLayerBase;
    private Material _materialPlotChildAreaLayerUnbuilt;
    private Material _materialPlotChildAreaLayerBuilt;
    private Material _materialPlotChildAreaLayerBuiltUp;

    private Material _materialPlotLandscapeLayerBase;
    private Material _materialPlotLandscapeLayerUnbuilt;
    private Material _materialPlotLandscapeLayerBuilt;
    private Material _materialPlotLandscapeLayerBuiltUp;

    public Material MaterialPlotOutlineLayerBase
    {
      get { return _materialPlotOutlineLayerBase; }
    }

    public Material MaterialPlotEditingTileSubtraction
    {
      get { return _materialPlotEditingTileSubtraction; }
    }

    public Material MaterialPlotEditingTileInvalid
    {
      get { return _materialPlotEditingTileInvalid; }
    }

    /// <summary>
    /// Nothing to release: the materials held here are references taken from LevelEditorConfig.
    /// </summary>
    public void Destroy()
    {
    }

    /// <summary>
    /// Get the material for rendering the specified layer outline
    /// </summary>
    public Material GetMaterialForPlotOutlineLayer(EPlotLayer plotLayer)
    {
      // The layer argument is ignored; every layer gets the base outline material.
      return _materialPlotOutlineLayerBase;
    }

    public Material GetMaterialForPlotTileType(EPlotTileType plotTileType)
    {
      // Uses kEditorPlotTileOnly; since every display mode maps to the same alpha, this matches
      // any other mode.
      return GetMaterialForPlotTileTypeAndDisplayMode(plotTileType, PlotOverlayDisplayMode.kEditorPlotTileOnly);
    }

    public Material GetMaterialForPlotTileTypeAndDisplayMode(EPlotTileType plotTileType, PlotOverlayDisplayMode displayMode)
    {
      Material material = null;

      // With no config, an error is logged and the unselected invalid field is returned as it
      // stands, which can be null.
      if (_levelEditorConfig != null)
      {
        float materialAlpha = GetMaterialAlphaForDisplayMode(displayMode);

        // Each case except kSubtraction rewrites the alpha on all four shared tile materials and
        // then picks one. kNoMovementWallMaterial maps to the invalid material,
        // kOuterEdgeFloorTile to the default one, and any unlisted type returns null.
        switch (plotTileType)
        {
          default:
            break;

          case EPlotTileType.Invalid:
          {
            UpdateTileMaterials(materialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);

            material = _materialPlotUnselectedTileInvalid;
            break;
          }
          case EPlotTileType.Default:
          {
            UpdateTileMaterials(materialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);

            material = _materialPlotUnselectedTileDefault;
            break;
          }
          case EPlotTileType.Unbuildable:
          {
            UpdateTileMaterials(materialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);

            material = _materialPlotUnselectedTileUnbuildable;
            break;
          }
          case EPlotTileType.NoNavigation:
          {
            UpdateTileMaterials(materialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);

            material = _materialPlotUnselectedTileNoNavigation;
            break;
          }
          case EPlotTileType.kNoMovementWallMaterial:
          {
            UpdateTileMaterials(materialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);

            material = _materialPlotUnselectedTileInvalid;
            break;
          }
          case EPlotTileType.kOuterEdgeFloorTile:
          {
            UpdateTileMaterials(materialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);

            material = _materialPlotUnselectedTileDefault;
            break;
          }
          case EPlotTileType.kSubtraction:
          {
            // Returned without an alpha update, so it keeps whatever alpha it already has.
            material = _materialPlotEditingTileSubtraction;
            break;
          }
        }
      }
      else
      {
        Debug.LogError("Error, no LevelEditorConfig instance found, using default value");

        material = _materialPlotUnselectedTileInvalid;
      }

      return material;
    }

    public float GetMaterialAlphaForDisplayMode(PlotOverlayDisplayMode displayMode)
    {
      // Every branch returns PlotTileMaterialAlpha, so the display mode has no effect on the
      // result; there is no null check, so a config must be set.
      switch (displayMode)
      {
        default:
          break;

        case PlotOverlayDisplayMode.kEditorPlotTileOnly:
        {
          return _levelEditorConfig.PlotTileMaterialAlpha;
        }

        case PlotOverlayDisplayMode.kEditorPlotOnly:
        {
          return _levelEditorConfig.PlotTileMaterialAlpha;
        }
      }

      return _levelEditorConfig.PlotTileMaterialAlpha;
    }

    /// <summary>
    /// Get the item indicator material for the plot layer
    /// </summary>
    public Material GetPlotLayerItemIndicatorMaterial(EPlotLayer plotLayer)
    {
      // Return cached material
      return _materialPlotItemLayerBase;
    }

    /// <summary>
    /// Get the child area indicator material for the plot layer
    /// </summary>
    public Material GetPlotLayerChildAreaIndicatorMaterial(EPlotLayer plotLayer)
    {
      // Return cached material (MaterialPlotChildAreaLayerBase)
      return _materialPlotChildAreaLayerBase;
    }

    /// <summary>
    /// Get the landscape indicator material for the plot layer
    /// </summary>
    public Material GetPlotLayerLandscapeIndicatorMaterial(EPlotLayer plotLayer)
    {
      return _materialPlotLandscapeLayerBase;
    }

    public void UpdateMaterials()
    {
      // All three calls assign the same four config materials and write the same alpha, so after
      // this call the three sets hold identical references.
      UpdateTileMaterials(_levelEditorConfig.PlotTileMaterialAlpha, out _materialPlotEditingTileInvalid, out _materialPlotEditingTileDefault, out _materialPlotEditingTileUnbuildable, out _materialPlotEditingTileNoNavigation);
      UpdateTileMaterials(_levelEditorConfig.PlotTileMaterialAlpha, out _materialPlotUnselectedTileInvalid, out _materialPlotUnselectedTileDefault, out _materialPlotUnselectedTileUnbuildable, out _materialPlotUnselectedTileNoNavigation);
      UpdateTileMaterials(_levelEditorConfig.PlotTileMaterialAlpha, out _materialPlotSelectedTileInvalid, out _materialPlotSelectedTileDefault, out _materialPlotSelectedTileUnbuildable, out _materialPlotSelectedTileNoNavigation);

      // Only the base outline material gets the alpha; the other layer outputs come back null.
      UpdateLayerMaterials(_levelEditorConfig.PlotTileMaterialAlpha, out _materialPlotOutlineLayerBase, out _materialPlotOutlineLayerUnbuilt, out _materialPlotOutlineLayerBuilt, out _materialPlotOutlineLayerBuiltUp);
    }

    /// <summary>
    /// The outputs are the config's own material objects, not copies, so writing color here changes
    /// the material for every holder of it.
    /// </summary>
    public void UpdateTileMaterials(float materialAlpha, out Material materialPlotTileInvalid, out Material materialPlotTileDefault, out Material materialPlotTileUnbuildable, out Material materialPlotTileNoNavigation)
    {
      // Update material color
      materialPlotTileInvalid = _levelEditorConfig.PlotVisualTileMaterialInvalid;
      materialPlotTileDefault = _levelEditorConfig.PlotVisualTileMaterialDefault;
      materialPlotTileUnbuildable = _levelEditorConfig.PlotVisualTileMaterialUnbuildable;
      materialPlotTileNoNavigation = _levelEditorConfig.PlotVisualTileMaterialNoNavigation;

      // Only alpha changes: for example, a color of (1, 0, 0, 1) with alpha 0.35 becomes (1, 0, 0,
      // 0.35); a null material is skipped and its output stays null.
      if (materialPlotTileInvalid != null)
      {
        Color materialColor = materialPlotTileInvalid.color;
        materialColor.a = materialAlpha;
        materialPlotTileInvalid.color = materialColor;
      }

      if (materialPlotTileDefault != null)
      {
        Color materialColor = materialPlotTileDefault.color;
        materialColor.a = materialAlpha;
        materialPlotTileDefault.color = materialColor;
      }

      if (materialPlotTileUnbuildable != null)
      {
        Color materialColor = materialPlotTileUnbuildable.color;
        materialColor.a = materialAlpha;
        materialPlotTileUnbuildable.color = materialColor;
      }

      if (materialPlotTileNoNavigation != null)
      {
        Color materialColor = materialPlotTileNoNavigation.color;
        materialColor.a = materialAlpha;
        materialPlotTileNoNavigation.color = materialColor;
      }
    }

    public void UpdateLayerMaterials(float materialAlpha, out Material materialPlotLayerBase, out Material materialPlotLayerUnbuilt, out Material materialPlotLayerBuilt, out Material materialPlotLayerBuiltUp)
    {
      // Update material color
      materialPlotLayerBase = _levelEditorConfig.MaterialPlotOutlineLayerBase;
      // These three outputs are always null, whatever materials were held before.
      materialPlotLayerUnbuilt = null;
      materialPlotLayerBuilt = null;
      materialPlotLayerBuiltUp = null;

      if (materialPlotLayerBase != null)
      {
        Color materialColor = materialPlotLayerBase.color;
        materialColor.a = materialAlpha;
        materialPlotLayerBase.color = materialColor;
      }
    }
  }
}
