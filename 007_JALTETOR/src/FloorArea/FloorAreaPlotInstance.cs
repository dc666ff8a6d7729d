using System;
using System.Collections.Generic;
using BELLENO.Core.Entities;
using BELLENO.Core.Grid;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A plot of land in the level: a floor area with plot layers, a build state and the editor's
/// naming and landscape settings.
/// </summary>
public class FloorAreaPlotInstance : FloorAreaInstance
{
    private const char cPlotIDNameSeparator = ':';

    private readonly List<FloorAreaPlotInstance> _mergedPlots = new List<FloorAreaPlotInstance>();
    private GridArray<bool> _plotRecordTiles;

    public string name { get; set; }
    public string EditorName { get; set; }
    public string PlotName { get; set; }
    public string PersistentName { get; set; }
    public string PersistentPlotName { get; set; }
    public string ConstructionName { get; set; }
    public bool UsePlotDisplayName { get; set; }
    public LocalisedString DisplayName { get; set; }
    public LocalisedString LocBuyPlotTooltip { get; set; }

    public bool InitiallyBuilt { get; set; }
    public bool IsFree { get; set; }
    public bool IsOwnedByPlayer { get; set; }
    public FloorAreaPlotDefinition FloorAreaPlotDefinition { get; set; }
    public PlotBounds PlotBounds { get; set; }
    public List<PlotItem> Items { get; } = new List<PlotItem>();
    public Dictionary<(BELLENO.Core.Grid.GridDirection, Unity.Mathematics.int2), List<SlotObstruction>> SlotObstructions { get; } = new Dictionary<(BELLENO.Core.Grid.GridDirection, Unity.Mathematics.int2), List<SlotObstruction>>();

    /// <summary> What stands in the slot at the offset, seen along the direction. </summary>
    public IEnumerable<SlotObstruction> SlotDictionaryItems(BELLENO.Core.Grid.GridDirection direction, Unity.Mathematics.int2 offset) =>
        SlotObstructions.TryGetValue((direction, offset), out var found) ? found : new List<SlotObstruction>();
    public bool BuildUsesScaffolding { get; set; }
    public int BuildCostBuiltup { get; set; }
    public bool IgnoreForCameraBounds { get; set; }
    public Bounds LocalBounds { get; set; }
    public bool NoNavigation { get; set; }
    public bool NoLandscapeNavAreas { get; set; }
    public bool AllowPostBuildMerge { get; set; }
    public bool AllowWeeds { get; set; }
    public bool PreventPlayerLandscaping { get; set; }
    public bool HasEdgeMesh { get; set; }
    public bool RenderOverlays { get; set; }
    public int OriginalPlotUniqueId { get; set; }
    public int _maxPlotMergeCount { get; set; }
    public long _VisualOverrideIDFloor { get; set; }
    public long _VisualOverrideIDWall { get; set; }
    public GameObject StaticObjectsGroup { get; set; }
    public List<FloorAreaPlotInstance> MergedPlots => _mergedPlots;

    public FloorAreaPlotInstance(EManagedEntityContext context = EManagedEntityContext.Level, int? savedID = default)
        : base(context, savedID)
    {
    }

    public static string SerializePlotIDAndName(int plotID, string plotName) => plotID.ToString() + cPlotIDNameSeparator + plotName;

    public static void DeserializePlotIDAndName(string serialised, out int plotID, out string plotName)
    {
        plotID = -1;
        plotName = serialised;
        if (string.IsNullOrEmpty(serialised))
            return;
        int separator = serialised.IndexOf(cPlotIDNameSeparator);
        if (separator > 0 && int.TryParse(serialised.Substring(0, separator), out plotID))
            plotName = serialised.Substring(separator + 1);
        else
            plotID = -1;
    }

    public void ChangeEditorPlotName(string newName) => EditorName = newName;

    public bool IsBuilt() => PlotState == EPlotState.Built;
    public bool IsLocked() => !IsOwnedByPlayer;

    public GridArray<bool> GetPlotRecordTiles() => _plotRecordTiles;

    /// <summary>
    /// The tile at the coordinate, from the plot record; null outside the plot's tiles.
    /// </summary>
    /// <summary>
    /// The level scenario record this plot was made from.
    /// </summary>
    public LevelScenarioV2.PlotRecord PlotRecord { get; set; }

    /// <summary>
    /// The world map zone the plot lies in, its floor area and title assets, its kind and its
    /// map overlay object (for log context).
    /// </summary>
    public MetaMapZone MetaMapZone { get; set; } = new MetaMapZone();
    public FloorAreaAssetReference FloorAreaReference { get; set; } = new FloorAreaAssetReference();
    public FloorAreaAssetReference TitleAssetReference { get; set; }
    public string PlotType { get; set; }
    public GameObject MapOverlay { get; set; }

    /// <summary>
    /// The objectives of building this plot and of its floor being built, when it has them.
    /// </summary>
    public Objective ObjectivePlotBuild { get; set; }
    public Objective ObjectiveFloorPlotBuilt { get; set; }
    public Objective GetObjectivePlotBuild() => ObjectivePlotBuild;
    public Objective GetObjectiveFloorPlotBuilt() => ObjectiveFloorPlotBuilt;

    /// <summary>
    /// The definition of the objective of building this plot (null while the plot has none, as
    /// LevelScenarioV2 allows); it hides the floor area definition for plots.
    /// </summary>
    public new ObjectiveDefinition Definition => ObjectivePlotBuild?.Definition;

    /// <summary>
    /// The first room of the given kind on the plot's floor areas, or null.
    /// </summary>
    public T GetFirstInstanceOfThisRoomType<T>() where T : RoomInstance
    {
        foreach (FloorAreaInstance floorArea in ComputeSortedFloorAreaList())
        {
            if (floorArea.Room is T room)
                return room;
        }
        return null;
    }

    /// <summary>
    /// Spawns a starting item of the definition at the world position on the plot.
    /// </summary>
    public GameItemInstance SpawnCubicleStartingSlotItemFromDefinition(GameItemDefinition definition, EPlotLayer plotLayer, Vector3 worldPosition)
    {
        return AddToParentSlot(definition, false, false, worldPosition, 0f, ESpawnSpace.World, out _, out _, 0, true);
    }

    public PlotTile GetPlotTileAt(PlotTileCoordinate coordinate)
    {
        if (_plotRecordTiles == null || !_plotRecordTiles.ValidIndex(coordinate.x, coordinate.y))
            return null;
        return new PlotTile { IsFloorPlotTile = _plotRecordTiles[coordinate.x, coordinate.y], PlotTileType = EPlotTileType.Default };
    }

    public void ForAllItems(Action<GameItemInstance> action, bool includeChildAreas)
    {
        foreach (GameItemInstance item in ItemInstances.ToArray())
            action(item);
        if (!includeChildAreas)
            return;
        foreach (FloorAreaInstance child in _ChildSubFloorAreas)
            foreach (GameItemInstance item in child.ItemInstances.ToArray())
                action(item);
    }

    public List<GameItemInstance> GetSpawnedGameItems(bool includeChildAreas, bool includeInactive)
    {
        var items = new List<GameItemInstance>();
        ForAllItems(items.Add, includeChildAreas);
        return items;
    }

    public int GetPlotObjectCountForAllLayers() => ItemInstances.Count;
    public int GetPlotObjectCountForCurrentLayer() => ItemInstances.Count;
    public int GetTopLayerIdx(GameItemInstance item) => (int)PlotLayer;
    public int GetFinalPlotLayerIdxForItem(GameItemInstance item) => (int)PlotLayer;

    public int GetBuildCost() => BuildCostBuiltup;
    public float GetBuildDurationDays() => 0f;
    public int GetAdditionalStudents() => 0;

    public bool IsCanvasType() => false;
    public bool IsMapTypeRandomMap() => false;
    public bool IsMCRLfaction() => false;

    public void UpdateLocked() {}
    public void LandscapePasteDataToScene(bool refreshNav = true) {}

    /// <summary>
    /// The plot's floor area on each plot layer, by layer index.
    /// </summary>
    public FloorAreaInstance[] FloorAreasForThisPlot { get; } = new FloorAreaInstance[(int)EPlotLayer.NumLayers];

    /// <summary>
    /// The floor area of the plot's base layer; the plot itself while it has none.
    /// </summary>
    public FloorAreaInstance FloorArea => FloorAreasForThisPlot[(int)EPlotLayer.Base] ?? this;
    public FloorAreaInstance RootFloorChild => FloorAreasForThisPlot[(int)EPlotLayer.Base];

    public struct AreaLimits
    {
        public Vector2 Min;
        public Vector2 Max;
    }

    public struct WorldLimits
    {
        public Vector3 Min;
        public Vector3 Max;
    }

    public AreaLimits FloorAreaLimits { get; set; }
    public WorldLimits WorldSpaceLimits { get; set; }
    public Vector3Int _TileSize { get; set; }
    public Vector2Int PlotSize => new Vector2Int(_TileSize.x, _TileSize.z);
    public Vector3 PositionAdjust { get; set; }
    public Vector3 SizeAdjust { get; set; }
    public int[] OtherUniquePlotIDsToBuild { get; set; } = Array.Empty<int>();
    public GameObject PlotTileGroup { get; set; }
    public bool HasTileGroup => PlotTileGroup != null;
    public FloorAreaPlotInstance PlotLeft { get; set; }
    public FloorAreaPlotInstance PlotRight { get; set; }

    public FloorAreaPlotInstance GetPlotLeft() => PlotLeft;

    /// <summary>
    /// The zone the plot makes up in the city: its category, map marker and entrance.
    /// </summary>
    public PlotZone PlotZone { get; set; } = new PlotZone();

    /// <summary>
    /// The key the plot's objectives are saved and looked up under.
    /// </summary>
    public string SerialKey { get; set; }

    public PlotObjectives Objectives { get; } = new PlotObjectives();

    /// <summary>
    /// The plot's icon sources.
    /// </summary>
    public Plot Plot { get; set; } = new Plot();

    /// <summary>
    /// The staff member building the plot, or null.
    /// </summary>
    public StaffInstance Builder { get; set; }

    public StaffInstance GetBuilder() => Builder;

    /// <summary>
    /// The objectives that count as this plot's weakness.
    /// </summary>
    public List<LevelObjective> WeaknessObjectives { get; } = new List<LevelObjective>();

    public bool IsObjectiveWeakness(LevelObjective objective) => WeaknessObjectives.Contains(objective);
    public FloorAreaPlotInstance GetPlotRight() => PlotRight;

    private readonly GridArray<EPlotTileType> _plotRecordTileTypes = new GridArray<EPlotTileType>();
    public GridArray<EPlotTileType> GetPlotRecordTileTypes() => _plotRecordTileTypes;

    /// <summary>
    /// The indices of the plot's tiles on its hull edge, and of those at its outer corners.
    /// </summary>
    public List<int> PlotHullEdgeIndices { get; } = new List<int>();
    public List<int> PlotIndicesForOuterCorners { get; } = new List<int>();
    public string GetPlotHullEdgeIndices() => string.Join(", ", PlotHullEdgeIndices);
    public string GetPlotIndiciesForOuterCorners() => string.Join(", ", PlotIndicesForOuterCorners);

    /// <summary>
    /// The landscape config of each plot layer, by layer index.
    /// </summary>
    public FloorAreaPlotAreaLandscapeConfig[] LandscapeConfigs { get; } = new FloorAreaPlotAreaLandscapeConfig[(int)EPlotLayer.NumLayers];

    public FloorAreaPlotAreaLandscapeConfig GetLandscapeConfigForCurrentLayer()
    {
        int layer = PlotLayer == EPlotLayer.None ? (int)EPlotLayer.Base : (int)PlotLayer;
        return LandscapeConfigs[layer] ??= new FloorAreaPlotAreaLandscapeConfig();
    }

    public void CheckSetupObjectiveAwardMap() {}
    public void LandscapeClear(bool bAffectAllPlotLayers, bool bResetToDefaults) {}
    public void LandscapeCopyDataToLayers(Landscape landscape) {}
}
