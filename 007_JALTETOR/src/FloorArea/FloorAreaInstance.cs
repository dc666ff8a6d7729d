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
public class FloorAreaInstance : ManagedEntity
{
    public enum RenovationState { None, Pending, Active, Removed }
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
    public GridCoord Anchor { get; protected set; }
    public float cellSize { get; protected set; } = 1f;
    public float Height { get; protected set; }
    public float TileCount { get; protected set; }
    public string DebugName => Name;
    public Unity.Entities.Entity InstanceEntity => Entity;

    public RenovationState floorAreaRenovationState { get; set; }
    public ExpansionState floorAreaExpansionState { get; set; }
    public Type type { get; protected set; }
    public EPlotLayer PlotLayer { get; protected set; } = EPlotLayer.None;
    public EPlotState PlotState { get; set; } = EPlotState.None;
    public int PlotUniqueId { get; protected set; }
    public int IndexOfPlotRecordInLevelScenario { get; set; } = -1;
    public int EnvironmentID { get; set; } = -1;
    public LightingOverrideEnvironmentConfig Item2 { get; set; }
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

    /// <summary>
    /// A floor area is no MonoBehaviour, so its coroutines run on the app.
    /// </summary>
    public Coroutine StartCoroutine(IEnumerator routine) => App.Instance != null ? App.Instance.StartCoroutine(routine) : null;
}
