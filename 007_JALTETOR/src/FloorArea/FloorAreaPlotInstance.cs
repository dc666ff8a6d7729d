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
}
