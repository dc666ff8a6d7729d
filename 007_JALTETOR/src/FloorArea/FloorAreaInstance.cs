using System.Collections;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.Grid;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// An area of floor in the level (a room, a plot, a blueprint): owns its game items and child areas
/// and converts between its own tile space and the world.
/// </summary>
public partial class FloorAreaInstance : ManagedEntity
{
    public enum RenovationState { None, Pending, Active, Removed, Starting }
    public enum ExpansionState { None, Added, Removed }
    public enum LayerUsage { Active, Disabled }
    public enum RenovationLayerFilter { None, Pending, Active }
    public enum EPlotReorderMode { None, Up, Down }
    public enum SizeMode { Tiles }
    public enum Type { None, Indoor, Outdoor }

    public static readonly GridCoord PathUp = new GridCoord(0, 1);
    public static readonly GridCoord PathDown = new GridCoord(0, -1);
    public static readonly GridCoord PathLeft = new GridCoord(-1, 0);
    public static readonly GridCoord PathRight = new GridCoord(1, 0);
    public static readonly GridCoord PathUpLeft = new GridCoord(-1, 1);
    public static readonly GridCoord PathUpRight = new GridCoord(1, 1);
    public static readonly GridCoord PathDownLeft = new GridCoord(-1, -1);
    public static readonly GridCoord PathDownRight = new GridCoord(1, -1);
    public static readonly GridCoord DiagUpLeft = PathUpLeft;
    public static readonly GridCoord DiagUpRight = PathUpRight;
    public static readonly GridCoord DiagDownLeft = PathDownLeft;
    public static readonly GridCoord DiagDownRight = PathDownRight;

    private readonly List<GameItemInstance> _itemInstances = new List<GameItemInstance>();
    private readonly List<FloorAreaInstance> _childSubFloorAreas = new List<FloorAreaInstance>();
    private readonly List<FloorAreaPlotInstance> _floorAreaPlotInstances = new List<FloorAreaPlotInstance>();

    public FloorAreaDefinition Definition { get; protected set; }
    public RoomDefinition RoomDefinition { get; protected set; }
    public RoomInstance Room { get; set; }
    public FloorAreaVisual Visual { get; protected set; }
    public FloorAreaInstance _Parent { get; private set; }
    public List<GameItemInstance> _ItemInstances => _itemInstances;
    public List<GameItemInstance> ItemInstances => _itemInstances;
    public List<GameItemInstance> AllItemInstances => _itemInstances;
    public List<FloorAreaInstance> _ChildSubFloorAreas => _childSubFloorAreas;
    public List<FloorAreaPlotInstance> FloorAreaPlotInstances => _floorAreaPlotInstances;

    public Transform transform { get; protected set; }
    public GameObject GameObject => transform != null ? transform.gameObject : null;
    public Vector3 Position => transform != null ? transform.position : Vector3.zero;
    public float3 WorldOrigin { get; protected set; }
    public Bounds Bounds { get; protected set; }
    /// <summary> The building this floor area stands in. </summary>
    public FloorAreaBuilding Building { get; set; }
    public MainScene _mainScene => GameManager._MainScene;
    public GridCoord Anchor { get; protected set; }
    public float cellSize { get; protected set; } = 1f;
    public float Height { get; protected set; }
    public float TileCount { get; protected set; }

    public RenovationState floorAreaRenovationState { get; set; }
    public ExpansionState floorAreaExpansionState { get; set; }
    public Type type { get; protected set; }
    public EPlotLayer PlotLayer { get; protected set; } = EPlotLayer.None;
    public EPlotState PlotState { get; set; } = EPlotState.None;
    public int PlotUniqueId { get; protected set; }
    public int IndexOfPlotRecordInLevelScenario { get; set; } = -1;
    public int EnvironmentID { get; set; } = -1;
    public LightingOverrideEnvironmentConfig Item2 { get; set; }

    /// <summary>
    /// The rectangles of tiles that make up this area, in its own tile space.
    /// </summary>
    public class DragAreaList
    {
        public List<DragArea> Areas { get; } = new List<DragArea>();
    }

    public DragAreaList Child { get; } = new DragAreaList();
    public int? BlueprintID { get; set; }
    public FloorAreaLayout Layout { get; set; }

    /// <summary>
    /// The area's properties: their definitions by index, and the property flags they give the area.
    /// </summary>
    public PropertyList Properties { get; } = new PropertyList();

    public PropertyList GetFloorAreaProperties() => Properties;

    public sealed class PropertyList
    {
        public List<EDBFloorAreaPropertyDefinition> Data { get; } = new List<EDBFloorAreaPropertyDefinition>();
        public HashSet<EFloorAreaProperty> Flags { get; } = new HashSet<EFloorAreaProperty>();
        public int Count => Data.Count;
        public EDBFloorAreaPropertyDefinition ListByIndex(int index) => Data[index];
        public bool HasAnyProperty(EFloorAreaProperty property) => Flags.Contains(property);
    }

    /// <summary>
    /// The collision layer the area's items are on.
    /// </summary>
    public ECollisionLayer GetCollisionLayer(GameItemInstance item) => ECollisionLayer.MiddleLayer;

    /// <summary>
    /// The transform an item's visual is parented to on this area.
    /// </summary>
    public Transform GetVisualTransformFloorArea(GameItemInstance item) => transform;

    private FloorAreaEntity _storedEntity;

    /// <summary>
    /// The entity the area is stored as, with the components of its game object.
    /// </summary>
    public FloorAreaEntity StoredEntity => _storedEntity ??= new FloorAreaEntity(this);

    /// <summary>
    /// The area's terrain model, once its visual has one.
    /// </summary>
    public FloorAreaModel Model => Visual != null ? Visual.Model : null;

    /// <summary>
    /// The entities of the items on the area that hold staff spots, and of those that give a staff job.
    /// </summary>
    public HashSet<Unity.Entities.Entity> ItemsOfStaffSpots { get; } = new HashSet<Unity.Entities.Entity>();
    public HashSet<Unity.Entities.Entity> ItemsOfJobType { get; } = new HashSet<Unity.Entities.Entity>();

    /// <summary>
    /// The grid bounds the area covers: its tiles from its anchor.
    /// </summary>
    public GridBounds GridBounds { get; protected set; }

    private GridData _gridData;

    /// <summary>
    /// The build grid of the area's cells.
    /// </summary>
    public GridData GridData => _gridData != null && _gridData.Bounds.Equals(GridBounds) ? _gridData : _gridData = new GridData(GridBounds);

    public bool IsWithinBounds(GridBounds bounds) => GridBounds.IsInBounds(bounds.Min) && GridBounds.IsInBounds(bounds.Max);

    /// <summary>
    /// The items that make up the area's exterior walls.
    /// </summary>
    public HashSet<GameItemInstance> ExteriorWallItems { get; } = new HashSet<GameItemInstance>();

    public bool IsExteriorWall(GameItemInstance item) => ExteriorWallItems.Contains(item);

    public bool AllowRebake { get; set; }
    public bool CountsAgainstBudget { get; protected set; }
    public bool HasPendingVisuals { get; protected set; }
    public bool IsFacadeArea { get; protected set; }
    public bool IsSandboxArea { get; protected set; }
    public bool RequestedPlotFlattening { get; protected set; }
    public bool isEditModified { get; set; }
    public bool isRenovationOrExpansionModifyMainArea { get; set; }
    public virtual bool UseCachedNavSources => true;

    protected FloorAreaInstance(EManagedEntityContext context = EManagedEntityContext.Level, int? savedID = default)
        : base(context, savedID)
    {
    }

    public static implicit operator bool(FloorAreaInstance floorArea) => !(floorArea is null) && !floorArea.IsDestroyed;

    public virtual void Initialise() {}

    public virtual void AddItem(GameItemInstance item) => AddGameItem(item);
    public virtual void RemoveItem(GameItemInstance item) => RemoveGameItem(item, true);

    public void AddGameItem(GameItemInstance item, bool bAmendFloorAreaItemsLists = true)
    {
        if (bAmendFloorAreaItemsLists && !_itemInstances.Contains(item))
            _itemInstances.Add(item);
    }

    public void RemoveGameItem(GameItemInstance item, bool bAmendFloorAreaItemsLists)
    {
        if (bAmendFloorAreaItemsLists)
            _itemInstances.Remove(item);
    }

    public void AddChild(ManagedEntity child, Vector3 worldPosition)
    {
        if (child is FloorAreaInstance floorArea)
            floorArea.Reparent(this);
    }

    public void Reparent(FloorAreaInstance parent)
    {
        _Parent?._childSubFloorAreas.Remove(this);
        _Parent = parent;
        if (parent != null && !parent._childSubFloorAreas.Contains(this))
            parent._childSubFloorAreas.Add(this);
    }

    public void UnparentEntityIgnoreManagedEntity(ManagedEntity child)
    {
        if (child is FloorAreaInstance floorArea && floorArea._Parent == this)
        {
            _childSubFloorAreas.Remove(floorArea);
            floorArea._Parent = null;
        }
    }

    public int GetIndexOfChild(FloorAreaInstance child) => _childSubFloorAreas.IndexOf(child);

    public void MoveAtChildToIndex(int index, FloorAreaInstance child)
    {
        if (_childSubFloorAreas.Remove(child))
            _childSubFloorAreas.Insert(math.clamp(index, 0, _childSubFloorAreas.Count), child);
    }

    public List<FloorAreaInstance> ComputeSortedFloorAreaList()
    {
        var list = new List<FloorAreaInstance> { this };
        for (int i = 0; i < list.Count; i++)
            list.AddRange(list[i]._childSubFloorAreas);
        return list;
    }

    public void SetPlotState(EPlotState state) => PlotState = state;
    public void SetIndexOfPlotRecordInLevelScenario(int index) => IndexOfPlotRecordInLevelScenario = index;
    public void SetEntityTransformId(int id) {}

    public Vector3 TileIndexToWorldPoint(int x, int z) =>
        transform != null ? transform.TransformPoint(new Vector3((x + 0.5f) * cellSize, 0f, (z + 0.5f) * cellSize)) : new Vector3((x + 0.5f) * cellSize, 0f, (z + 0.5f) * cellSize);

    public Vector3 ConvertLocalCoordinatesToWorldCoordinates(Vector3 local) =>
        transform != null ? transform.TransformPoint(local) : local;

    public float3 WorldPositionToFloorAreaPositionFraction(Vector3 world)
    {
        Vector3 local = transform != null ? transform.InverseTransformPoint(world) : world;
        return new float3(local.x / cellSize, local.y, local.z / cellSize);
    }

    public Vector3 GetFloorAreaFloorOffset(GameItemInstance item) => Vector3.zero;

    public virtual float GetWallHeightForSelection() => Visual != null ? Visual.GetWallHeightForSelection() : 0f;
    public virtual FloorAreaInstance GetParentForValidation() => _Parent;
    public virtual FloorAreaDefinition GetTargetFloorAreaDefinition() => Definition;
    public virtual FloorAreaInstance GetTargetRenovationMainArea() => null;
    public virtual void GetWallThicknessData(out float innerThickness, out float outerThickness)
    {
        innerThickness = 0f;
        outerThickness = 0f;
    }
    protected virtual bool IsTileGapRequiredForSiblingFloorArea(FloorAreaInstance siblingArea) => false;
    public virtual void ResetValidationTiles() {}
    public virtual void UpdateTileValidityVisuals() {}
    protected virtual void DestroyLandscapeAttributes() {}
    protected virtual void OnMovedProcessDebrisItems() {}
    public virtual bool HasNoExteriorWalls() => false;
    public virtual bool HasNoVisualExteriorWalls() => false;

    public bool IsWallAboveCullingStateAvailable() => false;
    public bool IsWallAboveCullingStateAvailable(GridCoord coord) => false;
    public bool IsLevelOwnedRoom() => false;
    public FloorAreaInstance GetActiveEditFloorArea() => this;

    public void AnchoredAdditiveRoomXRequiredDataLoad() {}
    public void ApplyParentRoomRecordTilesToRoomRecordTiles() {}

    /// <summary>
    /// Counts tile changes, so visuals that depend on the tiles know to rebuild.
    /// </summary>
    public int TilesChangedCount { get; private set; }
    public void UpdateOnTilesChanged(ERoomSharedInfoChangedReason sharedInfoReason, ETileChangeReason tileReason) => TilesChangedCount++;

    /// <summary>
    /// The definition of the room this area is (what a level scenario needs loaded with it).
    /// </summary>
    public RoomDefinition GetRoomX() => RoomDefinition;

    /// <summary>
    /// The room the level owns on this area, or null.
    /// </summary>
    public RoomInstance GetLevelOwnedRoomWithFloorArea() => Room;

    /// <summary>
    /// The plan of this area's tiles.
    /// </summary>
    public ArcFloorAreaPlan FloorAreaPlan { get; } = new ArcFloorAreaPlan();

    /// <summary>
    /// The item that holds this area when it is a sub-room.
    /// </summary>
    public GameItemInstance OwningItem { get; private set; }
    public void SetOwningItem(GameItemInstance item) => OwningItem = item;

    /// <summary>
    /// Spawns an item of the definition into the next slot of this area's items.
    /// </summary>
    public GameItemInstance AddToParentSlot(GameItemDefinition definition, bool hasCustomisations, bool hasControllerSlot, Vector3 position, float rotation, ESpawnSpace space, out int parentSlotIndex, out bool createdGameItem, int customisationSwatchIndex, bool createActivities)
    {
        parentSlotIndex = _itemInstances.Count;
        createdGameItem = false;
        if (definition == null)
            return null;
        var item = new GameItemInstance(definition, hasCustomisations ? customisationSwatchIndex : (int?)null, position, rotation, true, this, createActivities);
        AddGameItem(item);
        createdGameItem = true;
        return item;
    }
    public void ConsolidateIfConsolidationRequired() {}
    public void ExpandedRectangleCalculate() {}
    public void ExpandedRectangleExpand() {}
    public void FindAllPlotActivationItems() {}
    public void FlattenTilesInPlotForLevelScenarioRoomLandscapeItem() {}
    public void GoToGrid() {}
    public void RecalculatePlotRoutableTilesCount() {}
    public void SetModifierProperties() {}
    public void UpdateExpandable() {}
    public void UpdatePlotActivationItemsStatus() {}
    public void ValidateFloor() {}

    [System.Flags]
    public enum Wall { None = 0 }
    public enum Gizmo { Hidden, Visible }

    /// <summary>
    /// The tiles of the area's build plan and how many of them are in use.
    /// </summary>
    public sealed class FloorPlan
    {
        public struct Cell
        {
            public bool IsInUse;
        }

        public GridArray<bool> Tiles { get; } = new GridArray<bool>();

        public int TileCount
        {
            get
            {
                int count = 0;
                for (int x = 0; x < Tiles.Width; x++)
                    for (int y = 0; y < Tiles.Height; y++)
                        if (Tiles[x, y])
                            count++;
                return count;
            }
        }

        public Cell GetCell(int x, int y) => new Cell { IsInUse = Tiles.ValidIndex(x, y) && Tiles[x, y] };
    }

    /// <summary>
    /// The grid chunk the area's anchor lies in.
    /// </summary>
    public struct ChunkRef
    {
        public GridCoord Coord;
    }

    public Dictionary<int, List<ActivityAttributeScore>> AttributeScores { get; } = new Dictionary<int, List<ActivityAttributeScore>>();
    public FloorPlan BuildPlan { get; } = new FloorPlan();
    public float2 CellsOffsetFractional { get; protected set; }
    public List<WallCoord> defaultWalls { get; set; }
    public FloorAreaInstanceDictArray<FloorAreaInstance> entranceFloorAreas { get; set; }
    public float obstructionLevel { get; set; }
    public HashSet<GridCoord> OccupiedCells { get; } = new HashSet<GridCoord>();
    public EPlotReorderMode PlotReorderMode { get; set; }
    public RoomTemplate RoomTemplate { get; set; }
    public double TimeSinceHumanSeen { get; set; }
    public LightingOverrideEnvironmentConfig EnvironmentOverride { get; set; }
    public Vector2Int Id => new Vector2Int(Anchor.X, Anchor.Y);
    public ChunkRef GridChunk => new ChunkRef { Coord = Anchor };
    public FloorAreaPlotInstance CurrentPlot => GetPlotFloorArea();

    /// <summary>
    /// The area's own tiles, as saved in its room record.
    /// </summary>
    public GridArray<bool> RoomTiles { get; } = new GridArray<bool>();

    public GridArray<bool> GetRoomTiles() => RoomTiles;

    public void ConvertTo(float newCellSize) => cellSize = newCellSize;

    /// <summary>
    /// How each of the area's six renovation edit layers is used.
    /// </summary>
    public LayerUsage[] RenovationEditLayers { get; } = new LayerUsage[6];

    public void SetRenovationEditLayers(LayerUsage layer0, LayerUsage layer1, LayerUsage layer2, LayerUsage layer3, LayerUsage layer4, LayerUsage layer5)
    {
        RenovationEditLayers[0] = layer0;
        RenovationEditLayers[1] = layer1;
        RenovationEditLayers[2] = layer2;
        RenovationEditLayers[3] = layer3;
        RenovationEditLayers[4] = layer4;
        RenovationEditLayers[5] = layer5;
    }

    public void ApplyRenovationEdits(RenovationLayerFilter floorFilter, RenovationLayerFilter wallFilter, RenovationLayerFilter itemFilter, RenovationLayerFilter stairFilter) {}

    public void ComputeStairs() {}

    /// <summary>
    /// Destroys every item on the area.
    /// </summary>
    public void DestroyAllItems()
    {
        foreach (GameItemInstance item in new List<GameItemInstance>(_itemInstances))
            item.Destroy();
        _itemInstances.Clear();
    }

    /// <summary>
    /// Drops the customisation models of the area's items; the area keeps none of its own.
    /// </summary>
    public void DestroyCustomisationModels() {}

    public Vector3 FloorAreaCellToFloorAreaPosition(float2 cell) => new Vector3((cell.x + 0.5f) * cellSize, 0f, (cell.y + 0.5f) * cellSize);

    public Vector3 FloorAreaPositionFractionalToFloorAreaLocal(float2 fraction) => new Vector3(fraction.x * cellSize, 0f, fraction.y * cellSize);

    public WallCoord FloorAreaPositionFractionalToWallCoord(float3 fraction) =>
        new WallCoord { coords = new GridCoord((int)math.floor(fraction.x), (int)math.floor(fraction.z)) };

    public bool GetActiveRenovationFloorArea(out FloorAreaInstance activeFloorArea)
    {
        activeFloorArea = _childSubFloorAreas.Find(area => area.floorAreaRenovationState == RenovationState.Active);
        return activeFloorArea != null;
    }

    /// <summary>
    /// The pending renovation area of this area; the area itself while none is pending.
    /// </summary>
    public void GetOrCopyActivePendingRenovationFloorArea(out FloorAreaInstance pendingFloorArea)
    {
        pendingFloorArea = _childSubFloorAreas.Find(area => area.floorAreaRenovationState == RenovationState.Pending) ?? this;
    }

    public FloorAreaPlotInstance GetPlotFloorArea() => this as FloorAreaPlotInstance ?? _Parent?.GetPlotFloorArea();

    public FloorAreaPlotInstance GetFloorAreaPlotForPosition(Vector3 worldPosition) =>
        _floorAreaPlotInstances.Find(plot => plot.Bounds.Contains(worldPosition));

    public void CopyRoomRecordTilesToPlotRecordTiles(GridArray<bool> plotRecordTiles)
    {
        for (int x = 0; x < RoomTiles.Width; x++)
            for (int y = 0; y < RoomTiles.Height; y++)
                if (plotRecordTiles.ValidIndex(x, y))
                    plotRecordTiles[x, y] = RoomTiles[x, y];
    }

    public void CopyRoomRecordTilesToPlotRecordTiles(TileArray plotRecordTiles)
    {
        for (int x = 0; x < RoomTiles.Width && x < plotRecordTiles.SizeX; x++)
            for (int y = 0; y < RoomTiles.Height && y < plotRecordTiles.SizeZ; y++)
                plotRecordTiles[x, y] = RoomTiles[x, y];
    }

    public void SetWorldTransformFromLocalBounds(Vector3 position)
    {
        if (transform != null)
            transform.position = position;
        WorldOrigin = position;
    }

    /// <summary>
    /// A floor area is no MonoBehaviour, so its coroutines run on the app.
    /// </summary>
    public Coroutine StartCoroutine(IEnumerator routine) => App.Instance != null ? App.Instance.StartCoroutine(routine) : null;
}
