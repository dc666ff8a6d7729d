/*
 * Saved state of one plot: identity and floor area, grid anchor, bounds, landscape, state, build
 * time, save state and order, original and merged scenario plot record IDs, activation item IDs,
 * build layer, and a list of item records carrying a load-but-don't-save attribute.
 */
using CalviZa;
using System;
using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine;
using Debug = UnityEngine.Debug;
using BELLENO.Core;

namespace JALTETOR
{
  public struct PlotSaveData
	{
    public Int32 Id;
    public Int32 PlotUniqueId;
    public Int32 FloorAreaId;
    public Int32 DefinitionID;
    public GridCoord Anchor;
    [LoadButDontSave]
    public List<ItemSaveData> Items;
    public LandscapeSaveData Landscape;
    public Bounds PlotBounds;
    public EPlotState PlotState;
    public Int32 BuildTimeRemaining;
    public Int32 BuildSaveState;
    public Int32 BuildOrderID;
    public Int32 OriginalScenarioPlotRecordID;
    public List<Int32> MergedScenarioPlotRecordIDs;
    public List<Int32> ActivationItemIDs;
    public EPlotLayer BuildType;
	}
}
