using System.Collections.Generic;
using JALTETOR.GameLevelEditor;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Helpers LevelScenarioV2.cs calls and does not declare.
    /// </summary>
    public partial class LevelScenarioV2
    {
        /// <summary>
        /// The plot's bounds as its record stores them.
        /// </summary>
        static Bounds CalcPlotBoundsFromPlotRecord(PlotRecord plotRecord)
        {
            return plotRecord.Bounds;
        }

        /// <summary>
        /// Makes the floor area of a flat room record on the campus's default land.
        /// </summary>
        FloorAreaInstance RuntimeInstantiatePlotFromPlotRecordFlat(LevelScenarioContext context, RoomRecordFlat roomRecordFlat)
        {
            FloorAreaInstance floorArea = RuntimeInstantiateRoomGeneral(context, roomRecordFlat.Definition, roomRecordFlat.RoomID, roomRecordFlat.PlotLayer, roomRecordFlat.Anchor, roomRecordFlat.Tiles, CampusState.Get()._RootDefaultLand, 0, 0);
            if (floorArea != null)
            {
                floorArea.IndexOfPlotRecordInLevelScenario = roomRecordFlat.OriginalScenarioPlotRecordID;
            }
            return floorArea;
        }

        /// <summary>
        /// Spawns a flat room record's items on the floor area and applies its landscape record
        /// when the area is a plot.
        /// </summary>
        static void ApplyPlotRoomRecordItemsAndLandscaping(LevelScenarioContext context, FloorAreaInstance plotInstance, RoomRecordFlat roomRecordFlat)
        {
            if (plotInstance == null || roomRecordFlat == null)
            {
                context._numGeneralErrors++;
                return;
            }
            if (roomRecordFlat.ItemRecords != null)
            {
                RuntimeInstantiateItems(context, roomRecordFlat.ItemRecords, plotInstance, ESpawnSpace.Local);
            }
            if (roomRecordFlat.LandscapeRecord != null && plotInstance is FloorAreaPlotInstance plot)
            {
                RuntimeInstantiatePlotLandscapeItems(roomRecordFlat.LandscapeRecord, plot, roomRecordFlat.PlotLayer);
            }
        }

        /// <summary>
        /// Spawns a plot activation item from its record in the editor, as a regular item.
        /// </summary>
        static GameItemInstance EditorInstantiatePlotActivationItem(LevelScenarioContext context, ItemRecord itemRecord, FloorAreaInstance floorArea, ESpawnSpace spawnSpace, int activationItemIndex)
        {
            return EditorInstantiateItem(context, itemRecord, floorArea, spawnSpace);
        }

        /// <summary>
        /// Fills a plot layer record: the room record of the plot layer (added to the context's
        /// room records) and the landscape record of the layer's landscape.
        /// </summary>
        static void CreatePlotLayerRecord(LevelScenarioContext context, FloorAreaPlotInstance plot, LevelEditorPlotLayer plotLayerInstance, EPlotLayer plotLayer, ref PlotLayerRecord plotLayerRecord)
        {
            if (plotLayerRecord == null)
            {
                plotLayerRecord = new PlotLayerRecord();
            }
            plotLayerRecord.RoomRecordID = -1;
            if (plotLayerInstance != null && plotLayerInstance.FloorAreaInstance != null)
            {
                RoomRecord roomRecord = CreatePlotRoomRecord(context, plot, plotLayerInstance, plotLayer);
                context._roomRecords.Add(roomRecord);
                plotLayerRecord.RoomRecordID = context.GetIDFromRoomRecord(roomRecord);
            }
            Landscape landscape = plot.LandscapeConfigs[(int)plotLayer]?.Landscape;
            if (landscape != null)
            {
                plotLayerRecord.LandscapeRecord = CreateLandscapeRecord(context, landscape);
            }
        }
    }
}
