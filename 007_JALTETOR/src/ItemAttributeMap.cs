/*
 * Holds a campus grid of float attribute values, described by Width, Height, a root grid offset
 * and the Values array, and exposes it through IAttributeMap. Game items contribute to floor areas
 * with a radius in cells and a value, and those figures are kept per item and floor area pair.
 * Floor areas can be queued for a later refresh. EnvironmentRatingCalculator reads per-area
 * averages from this map, clamped to -1..1. The value queries shown here return 0, and both
 * permission checks return true.
 */
using System.Collections.Generic;
using CalviZa;
using JALTETOR.BuildEvents;
using BELLENO.Core;
using BELLENO.Core.Grid;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Profiling;

namespace JALTETOR;
public class ItemAttributeMap : MustCallDestroy, IAttributeMap
{
    /// <summary>
    /// Unity profiler sampler handles, one each for late update, refresh, radius, line, attribute
    /// modification and SetData work.
    /// </summary>
    private CustomSampler _onLateUpdateSampler;
    private CustomSampler _refreshSampler;
    private CustomSampler _modifyRadiusSampler;
    private CustomSampler _modifyLineSampler;
    private CustomSampler _modifyAttributeSampler;
    private CustomSampler _setDataSampler;

    /// <summary>
    /// Grid size in cells, exposed through Width and Height.
    /// </summary>
    private int _width;
    private int _height;
    /// <summary>
    /// Grid coordinate of the map's origin, exposed as RootOffset.
    /// </summary>
    private GridCoord _rootOffset;
    private CampusState _campusState;
    private GameEvents _gameEvents;
    private float _defaultInsideValue;
    private float _defaultOutsideValue;
    /// <summary>
    /// Values returns this field itself, so every caller sees the same array rather than a copy.
    /// </summary>
    private float[] _values;
    /// <summary>
    /// Floor areas waiting to be refreshed.
    /// </summary>
    private List<FloorAreaInstance> _queuedFloorAreasToRefresh;
    /// <summary>
    /// Keyed by item and floor area together, so one item can hold a separate radius and value for
    /// each floor area it affects.
    /// </summary>
    private Dictionary<(GameItemInstance, FloorAreaInstance), ItemValues> _previousValues;
    /// <summary>
    /// Same key shape as _previousValues.
    /// </summary>
    private List<(GameItemInstance, FloorAreaInstance)> _toRemove;
    
    public float[] Values => _values;
    public int Width => _width;
    public int Height => _height;
    public GridCoord RootOffset => _rootOffset;

    /// <summary>
    /// The map's overall attribute sum from its last update.
    /// </summary>
    public float LastOverallSum { get; private set; }

    public override void Destroy()
    {
    }

    public void AddAttribute(GameItemInstance gameItem, FloorAreaInstance floorArea, float radiusInCells, float value)
    {
    }

    public void RemoveAttribute(GameItemInstance gameItem, FloorAreaInstance floorArea)
    {
    }

    public void RefreshAttribute(GameItemInstance gameItem, FloorAreaInstance floorArea, float value)
    {
    }

    public float GetAttribute(Vector3 worldPosition)
    {
        return 0;
    }

    private float GetAttributeLocal(int localX, int localY)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 for any floor area and bounds, so each area adds 0 to a room's rating in
    /// EnvironmentRatingCalculator.
    /// </summary>
    public float CalculateClampedAverageValue(FloorAreaInstance floorPlan, float min, float max)
    {
        return 0;
    }

    /// <summary>
    /// Returns 0 whatever bounds are passed.
    /// </summary>
    public float CalculateClampedTotalValue(FloorAreaInstance floorPlan, float min, float max)
    {
        return 0;
    }

    public float CalculateRawTotalValue(FloorAreaInstance floorPlan)
    {
        return 0;
    }
	
    private void OnRoomBuilt(BuildEvents.Build.Room.Built e)
    {
    }
    
    private void OnRoomRemoved(BuildEvents.Build.Room.Removed e)
        {
        }
    
    private void OnRoomRenovated(BuildEvents.Build.Room.Renovated e)
    {
    }
    
    private void OnRenovationTilesRemoved(BuildEvents.Build.FloorArea.RenovationTilesRemoved e)
        {
        }
    
    private void OnPlotBuilt(BuildEvents.Build.Plot.Built e)
    {
    }
    
    private void OnGameItemDestroy(BuildEvents.Build.GameItem.Destroy e)
        {
        }
    
    private void QueueFloorPlanAndChildFloorPlans(FloorAreaInstance floorAreaInstance)
    {
    }

    public void OnLateUpdate()
    {
    }

    /// <summary>
    /// Returns true for every floor area.
    /// </summary>
    private bool CanApplyAttributesToFloorArea(FloorAreaInstance floorAreaInstance)
    {
        return true;
    }

    private void SetData(FloorAreaInstance floorArea, float value)
    {
    }

    private void ReapplyAttributeModificationsWithinFloorArea(FloorAreaInstance floorAreaInstance)
    {
    }
    
    private void ModifyAttribute(GameItemInstance item, FloorAreaInstance floorArea, float radiusInCells, float value, FloorAreaPlotInstance plotFilter)
    {
    }
    
    void ModifyLine(FloorAreaInstance floorArea, float radiusInCells, float value, Vector3 p0, Vector3 p1)
    {
    }
    
    private void ModifyRadius(GameItemInstance item, FloorAreaInstance floorArea, float radiusInCells, float value, FloorAreaPlotInstance plotFilter)
    {
    }
    
    
    void ModifyAllTiles(FloorAreaInstance floorArea, float value, FloorAreaPlotInstance plotFilter)
    {
    }
    
    /// <summary>
    /// Returns true for every cell, whatever the plot, room list or position.
    /// </summary>
    private bool CanCellReceiveAttribute(int localX, int localY, bool itemIsOutside, FloorAreaPlotInstance plot, FloorAreaInstance itemFloorArea, GridCoord localToPlot, List<FloorAreaInstance> rooms)
    {
        return true;
    }

    /// <summary>
    /// The radius and value pair that AddAttribute receives, stored per item and floor area in
    /// _previousValues.
    /// </summary>
    private struct ItemValues
    {
        public float RadiusInCells;
        public float Value;
    }
}
