/*
 * Builds and tears down the Unity objects that draw a plot's tile overlay. There is one root
 * container, plus outer, add and subtraction child containers that are made only when matching
 * tiles exist. It also owns an outline mesh object, an array of per-tile-type mesh objects and an
 * optional subtraction mesh object. Rebuild recreates containers first, then the outline, then the
 * tile objects, then the subtraction object, because each create step parents its mesh objects
 * into the containers. _bVisible gates everything, while _bShowTiles and _bShowOutline toggle
 * parts. Turning all of them off destroys every object, and turning them back on with no root
 * container triggers a Rebuild. Outline size, layer, offset and subtract mode live in fields that
 * the create methods read, so some of them only take effect at the next Rebuild.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR.GameLevelEditor
{
  /// <summary>
  /// A class used to display a visual outline around a plots tiles, along with visual indicators for each tile
  /// based on their current <see cref="EPlotTileType"/> value.
  /// 
  /// This is used for when the player is editing plot tiles within the InGameLevelEditor mode.
  /// </summary>
  public class LevelEditorPlotVisualOverlay
  {
    /// <summary>
    /// OutputVertexCountLogs only does anything when this is true and ENABLE_SUPER_DEBUG is
    /// defined, because the method is also marked Conditional on that symbol.
    /// </summary>
    private const bool cShowVertexCountLogs = false;

    // The FloorAreaPlotInstance retains all of the data / state for all of the floor tiles that should
    // have visual overlays rendered in order to display information about their type etc.
    private FloorAreaPlotInstance _plot;

    // Reference to the level editor config, so that we can track current settings
    private LevelEditorPlotVisualOverlayConfig _plotVisualOverlayConfig;

    // The tile display mode, used to indicate how the overlay should render tiles based on their current assigned tile type
    private PlotOverlayDisplayMode _tileDisplayMode;

    // Tile type mesh objects
    private TileTypeMeshObject[] _tileTypeMeshObjects;

    // Mesh object used to render the outline and default highlight for the tile
    private TileTypeMeshObject _outlineMeshObject;

    // Mesh object used to render subtraction highlights only
    private TileTypeMeshObject _subtractionTileMeshObject;

    // Container game object(s), so we can be a good citizen and cleanup after ourselves
    private GameObject _containerGameObject;
    /// <summary>
    /// Children of _containerGameObject, each left null unless at least one tile of its category
    /// existed when CreateContainerGameObjects last ran; destroying the root takes all three with
    /// it, so they are nulled together.
    /// </summary>
    private GameObject _containerGameObjectOuter;
    private GameObject _containerGameObjectAddTiles;
    private GameObject _containerGameObjectSubTiles;

    /// <summary>
    /// Master switch; with it false, Rebuild creates nothing and UpdateVisibility destroys
    /// everything regardless of the two show flags.
    /// </summary>
    private bool _bVisible;
    private bool _bShowTiles;
    private bool _bShowOutline;


    /// <summary>
    /// When true, subtraction tiles count toward the add container and a separate subtraction mesh
    /// object is built.
    /// </summary>
    private bool _bSubtractTilesMode;

    /// <summary>
    /// Read only when mesh objects are created; SetOffsetY stores a new offset without rebuilding,
    /// so it first shows after the next Rebuild.
    /// </summary>
    private float _outlineSize;
    private float _outlineOffsetY;
    private EPlotLayer _outlinePlotLayer;

    /// <summary>
    /// May be null when the plot had no outer-edge floor tiles at the last container build.
    /// </summary>
    public GameObject ContainerGameObjectOuter
    {
      get { return _containerGameObjectOuter; }
    }

    /// <summary>
    /// Destroy the visual tiles overlay, used when exiting the in-game level editor
    /// </summary>
    public void Destroy()
    {
      // Clearing the plot first means any later Rebuild or UpdateVisibility creates nothing;
      // destroying the root container takes every child container and any mesh object parented
      // under them with it.
      _plot = null;
      DestroyContainerGameObjects();
      _tileDisplayMode = PlotOverlayDisplayMode.kNone;
      _plotVisualOverlayConfig = null;
      _bVisible = false;
      _bShowTiles = false;
      _bShowOutline = false;
    }

    /// <summary>
    /// Toggle whether the plot tiles should be shown, but not the overlay
    /// </summary>
    public void SetShowTiles(bool bSet)
    {
      // UpdateVisibility may rebuild everything (when nothing exists) or destroy everything (when
      // both show flags end up false).
      _bShowTiles = bSet;
      UpdateVisibility();
    }

    /// <summary>
    /// Set the display mode used to render the plot tiles
    /// </summary>
    public void SetTileDisplayMode(PlotOverlayDisplayMode tileDisplayMode)
    {
      _tileDisplayMode = tileDisplayMode;
      // Refreshes the shared tile materials' alpha before the mesh objects are told about the new
      // mode.
      _plotVisualOverlayConfig.UpdateMaterials();

      if (_tileTypeMeshObjects != null)
      {
        foreach (var tileMeshObject in _tileTypeMeshObjects)
        {
          if (tileMeshObject != null)
          {
            tileMeshObject.UpdateDisplayMode(tileDisplayMode);
          }
        }
      }

      if (_outlineMeshObject != null)
      {
        // The outline ignores the requested mode and always uses kEditorPlotOnly.
        _outlineMeshObject.UpdateDisplayMode(PlotOverlayDisplayMode.kEditorPlotOnly);
      }
    }

    /// <summary>
    /// Toggle whether the outline gizmo should be drawn for the plot tiles overlay
    /// </summary>
    public void SetShowOutline(bool bSet)
    {
      _bShowOutline = bSet;
      UpdateVisibility();
    }

    /// <summary>
    /// Set the outline render layer, used to allow the selector grid to be shown over terrain etc.
    /// </summary>
    public void SetOutlinePlotLayer(EPlotLayer plotLayer)
    {
      // Stored for objects created later; existing outline and tile objects are moved only when a
      // plot is set, and the tile objects go through the same outline layer helper.
      _outlinePlotLayer = plotLayer;

      if (_plot != null)
      {
        if (_outlineMeshObject != null)
        {
          TileTypeMeshObject.UpdatePlotOutlineMeshObjectLayer(_outlineMeshObject, _plot, plotLayer);
        }

        if (_tileTypeMeshObjects != null)
        {
          foreach (var tileMeshObject in _tileTypeMeshObjects)
          {
            if (tileMeshObject != null)
            {
              TileTypeMeshObject.UpdatePlotOutlineMeshObjectLayer(tileMeshObject, _plot, plotLayer);
            }
          }
        }
      }
    }

    /// <summary>
    /// Only changes the existing outline object; the next Rebuild creates the outline with the
    /// config's base outline material instead.
    /// </summary>
    public void SetOutlineMaterial(Material materal)
    {
      if (_outlineMeshObject != null)
      {
        _outlineMeshObject.UpdateMaterial(materal);
      }
    }

    public void SetOutlineSize(float outlineSize)
    {
      // Skip case
      if (_outlineSize != outlineSize)
      {
        // The exact float comparison above means setting the same value again does no work, which
        // avoids a needless full Rebuild.
        _outlineSize = outlineSize;

        if (_outlineMeshObject != null)
        {
          TileTypeMeshObject.UpdateForSize(_outlineMeshObject, _outlineSize);
        }

        if (_subtractionTileMeshObject != null)
        {
          TileTypeMeshObject.UpdateForSize(_subtractionTileMeshObject, _outlineSize);
        }

        // Rebuild is required
        Rebuild();
      }
    }

    public void SetSubtractTilesMode(bool bSubtractTilesMode)
    {
      if (bSubtractTilesMode != _bSubtractTilesMode)
      {
        // On any change, the old subtraction object is always destroyed, and a new one is created
        // only when enabling. Containers are not rebuilt here, so whether the add container exists
        // still reflects the mode at the last container build; with none, the new object is placed
        // at the scene root.
        _bSubtractTilesMode = bSubtractTilesMode;

        // Destroy subtraction tile mesh objects
        DestroySubtractionTileMeshObjects();

        // Create subtraction tile mesh objects
        if (bSubtractTilesMode)
        {
          CreateSubtractionTileMeshObjects();
        }
      }
    }

    public void SetSubtractTilesValid(bool bSubtractTilesValid)
    {
      if (_subtractionTileMeshObject != null)
      {
        // Logs on every call that reaches an existing subtraction object.
        Debug.LogFormat("Set subtract tiles valid: {0}", bSubtractTilesValid);

        _subtractionTileMeshObject.UpdateForSubtractionVisual(bSubtractTilesValid);
      }
    }

    public void SetOffsetY(float offsetY)
    {
      // No rebuild here; the offset is picked up by the create methods on the next Rebuild.
      _outlineOffsetY = offsetY;
    }

    public void Rebuild()
    {
      // These run unconditionally, so a hidden or plot-less overlay ends with no outline or tile
      // objects, while its containers stay until UpdateVisibility or Destroy removes them.
      DestroyOutlineMeshObject();
      DestroyTileTypeMeshObjects();

      if ((_plot != null) && _bVisible)
      {
        // The old subtraction object is dropped before its container is replaced, and recreated
        // below once the new containers exist.
        if (_bSubtractTilesMode)
        {
          DestroySubtractionTileMeshObjects();
        }

        // Must come first: it destroys the old root, and the outline, tile and subtraction create
        // steps parent into the new containers.
        CreateContainerGameObjects();
        CreateOutlineMeshObject();
        CreateTileTypeMeshObjects();

        if (_bSubtractTilesMode)
        {
          CreateSubtractionTileMeshObjects();
        }
      }
    }

    public void SetVisibility(bool bVisible)
    {
      // Skip case
      if (bVisible == _bVisible)
        return;

      // Update visible
      _bVisible = bVisible;
      // UpdateVisibility either rebuilds (visible, a show flag set, no root) or tears everything
      // down.
      UpdateVisibility();
    }

    public bool IsVisible()
    {
      return _bVisible;
    }

    public void Hide()
    {
      SetVisibility(false);
    }

    public void Show()
    {
      SetVisibility(true);
    }

    private void CreateContainerGameObjects()
    {
      // Destroy existing container game objects
      DestroyContainerGameObjects();

      // Create container game object
      _containerGameObject = new GameObject();

      // Tiles are scanned only within this partition built from the plot size; null and non-floor
      // tiles are ignored.
      TilePartition partition = new TilePartition((uint)_plot.PlotSize.x, (uint)_plot.PlotSize.y);

      int outerCount = 0;
      int addCount = 0;
      int subtractionCount = 0;

      for (int indexX = partition.x0; indexX < partition.x1; ++indexX)
      {
        for (int indexY = partition.y0; indexY < partition.y1; ++indexY)
        {
          PlotTileCoordinate tileCoordinate = new PlotTileCoordinate(indexX, indexY);

          PlotTile tileContent = _plot.GetPlotTileAt(tileCoordinate);

          if (tileContent != null)
          {
            if (tileContent.IsFloorPlotTile)
            {
              // Example: 3 outer-edge, 2 subtraction and 5 default floor tiles with subtract mode
              // off give outer 3, add 5, sub 2; with subtract mode on, add becomes 7.
              if (tileContent.PlotTileType == EPlotTileType.kOuterEdgeFloorTile)
              {
                ++outerCount;
              }
              else if (tileContent.PlotTileType == EPlotTileType.kSubtraction)
              {
                ++subtractionCount;

                if (_bSubtractTilesMode)
                {
                  ++addCount;
                }
              }
              else
              {
                ++addCount;
              }
            }
          }
        }
      }

      // A child container is made only for a non-zero count, so a plot with only subtraction tiles
      // and subtract mode off has no add container.
      if (outerCount > 0)
      {
        _containerGameObjectOuter = new GameObject();
        _containerGameObjectOuter.transform.parent = _containerGameObject.transform;
        _containerGameObjectOuter.name = string.Format("{0}.Tiles", _plot.PlotName);
      }

      if (addCount > 0)
      {
        _containerGameObjectAddTiles = new GameObject();
        _containerGameObjectAddTiles.transform.parent = _containerGameObject.transform;
        _containerGameObjectAddTiles.name = _plot.PlotName;
      }

      if (subtractionCount > 0)
      {
        _containerGameObjectSubTiles = new GameObject();
        _containerGameObjectSubTiles.transform.parent = _containerGameObject.transform;
        _containerGameObjectSubTiles.name = "Subtraction Tiles";
      }
    }

    private void DestroyContainerGameObjects()
    {
      if (_containerGameObject != null)
      {
        // Destroying the root removes the child containers too, so only the references need
        // clearing.
        GameObject.Destroy(_containerGameObject);
        _containerGameObject = null;
        _containerGameObjectOuter = null;
        _containerGameObjectAddTiles = null;
        _containerGameObjectSubTiles = null;
      }
    }

    private void UpdateVisibility()
    {
      // Check if We should actually be visible
      if (_bVisible && (_bShowTiles || _bShowOutline))
      {
        // With no root, Rebuild creates everything, but only if a plot is set; otherwise nothing
        // appears.
        if (_containerGameObject == null)
        {
          Rebuild();
        }
        else
        {
          // The outer container follows the outline flag because it holds the outline object
          // whenever it exists.
          if (_containerGameObjectOuter != null)
          {
            // Update Visible
            TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectOuter, _bShowOutline);
          }
        }

        // Update visible
        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectAddTiles, _bShowTiles);

        // Subtraction tiles are shown only when tiles are shown and subtract mode is on.
        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectSubTiles, _bShowTiles && _bSubtractTilesMode);

        if (_outlineMeshObject != null)
        {
          TileTypeMeshObject.UpdateOutlineMeshObjectVisibility(_outlineMeshObject, _bShowOutline);
        }

        if (_tileTypeMeshObjects != null)
        {
          foreach (var tileMeshObject in _tileTypeMeshObjects)
          {
            if (tileMeshObject != null)
            {
              TileTypeMeshObject.UpdateTileMeshObjectVisibility(tileMeshObject, _bShowTiles);
            }
          }
        }

        if (_subtractionTileMeshObject != null)
        {
          _subtractionTileMeshObject.UpdateVisibility(_bShowTiles && _bSubtractTilesMode);
        }
      }
      else
      {
        // Hidden, or both show flags off: everything is destroyed, and the next show rebuilds from
        // scratch.
        DestroySubtractionTileMeshObjects();
        DestroyContainerGameObjects();
        DestroyTileTypeMeshObjects();
        DestroyOutlineMeshObject();
      }
    }

    private void CreateOutlineMeshObject()
    {
      if (_plot != null)
      {
        // Uses the config's base outline material, so a material set earlier through
        // SetOutlineMaterial is not carried over.
        _outlineMeshObject = TileTypeMeshObject.CreatePlotOutlineMeshObject(_plotVisualOverlayConfig, _plot, _outlinePlotLayer, _outlineSize, _outlineOffsetY, _plotVisualOverlayConfig.MaterialPlotOutlineLayerBase);

        // Parents under the first container that exists, in the order outer, add, subtraction;
        // with none, the object stays where the factory placed it.
        if (_containerGameObjectOuter != null)
        {
          _outlineMeshObject.GameObj.transform.parent = _containerGameObjectOuter.transform;
        }
        else if (_containerGameObjectAddTiles != null)
        {
          _outlineMeshObject.GameObj.transform.parent = _containerGameObjectAddTiles.transform;
        }
        else if (_containerGameObjectSubTiles != null)
        {
          _outlineMeshObject.GameObj.transform.parent = _containerGameObjectSubTiles.transform;
        }
      }

      // The container visibility is reapplied because the containers were just recreated with
      // default active state.
      if (_containerGameObjectAddTiles != null)
      {
        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectAddTiles, _bShowTiles);
      }

      if (_containerGameObjectSubTiles != null)
      {
        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectSubTiles, _bShowTiles && _bSubtractTilesMode);
      }

      if (_outlineMeshObject != null)
      {
        TileTypeMeshObject.UpdateOutlineMeshObjectVisibility(_outlineMeshObject, _bShowOutline);
      }
    }

    private void DestroyOutlineMeshObject()
    {
      if (_outlineMeshObject != null)
      {
        _outlineMeshObject.Destroy();
        _outlineMeshObject = null;
      }
    }

    private void CreateTileTypeMeshObjects()
    {
      if (_plot != null)
      {
        // Slots are indexed by the numeric tile type value, so the tile types that occur must have
        // values 0 to 7.
        _tileTypeMeshObjects = new TileTypeMeshObject[8];

        var tileBoundsSubsets = new TileBoundsSubsetDataList();
        tileBoundsSubsets.CreateTileSubsets(_plot, false);

        foreach (var tileSubset in tileBoundsSubsets.TileSubsets)
        {
          // Skip empty subsets
          if (tileSubset.PlotTiles.Count == 0)
          {
            continue;
          }

          // Each subset is assumed to hold one tile type, so the first tile decides the slot.
          EPlotTileType tileType = tileSubset.PlotTiles[0].PlotTileType;
          // No type is filtered here, so subtraction subsets also get a tile mesh object.
          TileTypeMeshObject tileMeshObject = TileTypeMeshObject.CreateTilesMeshObject(_plotVisualOverlayConfig, _plot, _outlinePlotLayer, _outlineSize, _outlineOffsetY, tileSubset);
          _tileTypeMeshObjects[(int)tileType] = tileMeshObject;

          if (tileMeshObject != null)
          {
            if (_containerGameObjectAddTiles != null)
            {
              tileMeshObject.GameObj.transform.parent = _containerGameObjectAddTiles.transform;
            }
            else
            {
              // Without an add container, the object is placed at the scene root.
              tileMeshObject.GameObj.transform.parent = null;
            }
          }
        }

        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectAddTiles, _bShowTiles);

        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectSubTiles, _bShowTiles && _bSubtractTilesMode);

        if (_tileTypeMeshObjects != null)
        {
          foreach (var tileMeshObject in _tileTypeMeshObjects)
          {
            if (tileMeshObject != null)
            {
              TileTypeMeshObject.UpdateTileMeshObjectVisibility(tileMeshObject, _bShowTiles);
            }
          }
        }
      }
    }

    private void DestroyTileTypeMeshObjects()
    {
      if (_tileTypeMeshObjects != null)
      {
        // The array is kept and only its slots are cleared, so a later Create replaces it anyway.
        for (int index = 0; index < _tileTypeMeshObjects.Length; ++index)
        {
          var tileMeshObject = _tileTypeMeshObjects[index];

          if (tileMeshObject != null)
          {
            tileMeshObject.Destroy();
            _tileTypeMeshObjects[index] = null;
          }
        }
      }
    }

    private void CreateSubtractionTileMeshObjects()
    {
      if ((_plot != null) && _bSubtractTilesMode)
      {
        var tileBoundsSubsets = new TileBoundsSubsetDataList();
        tileBoundsSubsets.CreateTileSubsets(_plot, false);

        foreach (var tileSubset in tileBoundsSubsets.TileSubsets)
        {
          // Skip empty subsets
          if (tileSubset.PlotTiles.Count == 0)
          {
            continue;
          }

          // The same subset split as CreateTileTypeMeshObjects is used, keeping only subtraction
          // subsets.
          EPlotTileType tileType = tileSubset.PlotTiles[0].PlotTileType;

          // Skip non-excluded tiles
          if (tileType != EPlotTileType.kSubtraction)
          {
            continue;
          }

          var tileMeshObject = TileTypeMeshObject.CreateSubtractTilesMeshObject(_plotVisualOverlayConfig, _plot, _outlinePlotLayer, _outlineSize, _outlineOffsetY, tileSubset);
          // The field holds one object, so if several subtraction subsets exist, only the last one
          // created is tracked.
          _subtractionTileMeshObject = tileMeshObject;

          if (tileMeshObject != null)
          {
            // Placed under the add container rather than the subtraction container, or at the
            // scene root when there is no add container.
            if (_containerGameObjectAddTiles != null)
            {
              tileMeshObject.GameObj.transform.parent = _containerGameObjectAddTiles.transform;
            }
            else
            {
              tileMeshObject.GameObj.transform.parent = null;
            }
          }
        }

        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectAddTiles, _bShowTiles);

        TileTypeMeshObject.UpdateContainerVisibility(_containerGameObjectSubTiles, _bShowTiles && _bSubtractTilesMode);
      }
    }

    private void DestroySubtractionTileMeshObjects()
    {
      if (_subtractionTileMeshObject != null)
      {
        _subtractionTileMeshObject.Destroy();
        _subtractionTileMeshObject = null;
      }
    }

    [System.Diagnostics.Conditional("ENABLE_SUPER_DEBUG")]
    private void OutputVertexCountLogs()
    {
      if (cShowVertexCountLogs)
      {
        if ((_plot != null) && _bVisible)
        {
          var tileSubsets1 = new TileBoundsSubsetDataList();
          tileSubsets1.CreateTileSubsets(_plot, false);

          foreach (var tileSubset in tileSubsets1.TileSubsets)
          {
            // Skip empty subsets
            if (tileSubset.PlotTiles.Count == 0)
            {
              continue;
            }

            EPlotTileType tileType = tileSubset.PlotTiles[0].PlotTileType;

            // Six indices per tile; for example, a 3×2 subset gives 36 indices, 24 mixed vertices
            // and 96 unmixed vertices.
            int indexCount = tileSubset.TilePlotSizeX * tileSubset.TilePlotSizeY * 6;

            // Stays null, which logs as an empty value, unless the subset uses integer
            // coordinates.
            int? vertexCountMixed = null;
            if (tileSubset.IntegerCoordinates)
            {
              vertexCountMixed = tileSubset.TilePlotSizeX * tileSubset.TilePlotSizeY * 4;
            }
            int vertexCountNoMixed = tileSubset.TilePlotSizeX * tileSubset.TilePlotSizeY * 4 * 4;

            // Log total per tile type
            Debug.LogFormat("[{0}] (MixedVerts:{1}, NoMixedVerts:{2}, IndexCount:{3})",
              tileType, vertexCountMixed, vertexCountNoMixed, indexCount);
          }
        }
      }
    }

    /// <summary>
    /// An overlay for the plot, visible, its containers placed under parent at the offset.
    /// </summary>
    public static LevelEditorPlotVisualOverlay Instantiate(FloorAreaPlotInstance plot, Transform parent, Vector3 offset)
    {
      // Show flags start false, so the objects are built with tiles and outline hidden until
      // SetShowTiles or SetShowOutline is called.
      var overlay = new LevelEditorPlotVisualOverlay();
      overlay._plot = plot;
      // Set directly rather than through SetVisibility, so UpdateVisibility does not run and tear
      // down the build that follows.
      overlay._bVisible = true;
      overlay.Rebuild();
      // With no plot, Rebuild creates no root, and the parent and offset are then dropped.
      if (overlay._containerGameObject != null)
      {
        overlay._containerGameObject.transform.SetParent(parent);
        // The offset is applied as the root's local position relative to parent.
        overlay._containerGameObject.transform.localPosition = offset;
      }
      return overlay;
    }

    /// <summary>
    /// Per frame: the overlay changes only when rebuilt, so there is nothing to do.
    /// </summary>
    public void Update()
    {
    }
  }
}
