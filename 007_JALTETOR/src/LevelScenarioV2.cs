using JALTETOR.GameLevelEditor;
using UnityEngine;
using BELLENO.Core;
using System;
using System.Collections.Generic;
using BELLENO.Core.Grid;
using UnityEngine.AI;
using JALTETOR.Save;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using System.Collections;

namespace JALTETOR
{
    public partial class LevelScenarioV2 : ScriptableObjectWithID
    {
        const bool cAllowConversionFromLevelScenario = false; // once set to true, don't change it back to false - conversions need to be applied in order - once set to true, save assets created using older build to new version.
        const bool cAllowConversionTo_DefinitionIDUsage = false; // once set to true, don't change it back to false - conversions need to be applied in order - once set to true, save assets created using older build to new version.
        const bool cAllowConversionTo_RoomRecursionRemoval = false; // once set to true, don't change it back to false - conversions need to be applied in order - once set to true, save assets created using older build to new version.
        const bool cAllowConversionTo_ClearNonBaseLayerLandscape = true; // once set to true, don't change it back to false - conversions need to be applied in order - once set to true, save assets created using older build to new version.

        public enum Versions
        {
            InitialPlotLayerSupport,
            DefinitionIDUsage,
            RoomRecursionRemoval,
            ClearNonBaseLayerLandscape,

            Max
        }

        [SerializeField] LevelRecord _levelRecord;

        public LevelRecord Record { get { return _levelRecord; } }

        [Serializable]
        public class ItemRecord
        {
            public int ItemFlags;
            public long DefinitionID;
            public GameItemDefinition Definition;
            public EPlotLayer PlotLayer;
            public Vector3 LocalPosition; // position in tile/float32 metres
            public Vector3 LocalPosition2; // catchall used for other cases such as a wall placed on an angle
            public float LocalRotation;
                   
            // customisation
            public int CustomisationSwatchIndex;

            // general param ints
            public int GeneralParamInt1;
        }

        [Serializable]
        public class NavPlotWaypointRecord : ItemRecord
        {
            public SerializableDictionary<int, int> Links;
        }

        [Serializable]
        public class TerrainIntArray : SerializableArray2D<int>
        {
            public TerrainIntArray()
            {
            }

            public TerrainIntArray(Array values) : base((int[,])values)
            {
            }

            public void ResetAll(int value)
            {
                ArrayUtilities.ResetAll(Data, value);
            }
        }

        [Serializable]
        public class TerrainAttributeArray : SerializableArray2D<LandscapeCellAttributeMap.Attributes>
        {
            public TerrainAttributeArray()
            {
            }

            public TerrainAttributeArray(Array values) : base((LandscapeCellAttributeMap.Attributes[,])values)
            {
            }

            public void ResetAll(LandscapeCellAttributeMap.Attributes value)
            {
                ArrayUtilities.ResetAll(Data, value);
            }
        }

        [Serializable]
        public class LandscapeRecord
        {
            public TerrainIntArray TerrainMap;
            public TerrainAttributeArray AttributeMap;
            public TerrainIntArray LandscapeObjectMap;
        }

        [Serializable]
        public class RoomRecord
        {
            public int UniqueID;
            public int DefinitionID;
            public RoomDefinition Definition;
            public EPlotLayer PlotLayer;
            public long VisualOverrideIDFloor; // theme floor instance id or 0 for not specified;
            public long VisualOverrideIDWall; // theme wall instance id or 0 for not specified;
            public GridCoord Anchor;
            public Vector3 WorldPosition;
            public TileArray Tiles;
            public List<ItemRecord> ItemRecords;
            public List<int> ChildRoomRecordIDs;
        }

        [Serializable]
        public class PlotLayerRecord
        {
            // Bits 0-3 plot layer flags
            // Rest unused
            public int PlotLayerFlags;
            public int RoomRecordID;
            public LandscapeRecord LandscapeRecord;
        }

        [Serializable]
        public class PlotRecord
        {
            public int PlotUniqueId;
            public string PlotEditorName; // debugging only
            public bool UsePlotDisplayName;
            public LocalisedString DisplayName;
            public LocalisedString LocBuyPlotTooltip;
            public string PersistentName;
            public bool InitiallyBuilt;
            public bool Locked;
            public int BuildCost;
            public int BuildCostBuiltup;
            public float BuildDurationDays;
            public bool BuildUsesScaffolding;   // Should the plot use the scaffolding effect when it is build instantly? 
            public int AdditionalStudents;
            public ObjectiveDefinition ObjectiveDefinition;
            public ObjectiveDefinition ObjectiveBuiltDefinition;
            public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite IconOverride;                // null for none
            public bool IgnoreForCameraBounds;  // Should the plot be ignored for camera bounds calculation?
            public bool NoNavigation;           // Should the plot be not navigable by navigation/staff?
            public bool NoLandscapeNavAreas;    // Should no landscape nav areas be generated?
            public bool AllowPostBuildMerge;    // Is it allowed to merge this plot with another one that has been bought later?
            public bool AllowWeeds;    // Is it allowed to spawn weeds on this plot
            public bool PreventPlayerLandscaping;    // If we use this plot elsewhere to generate the navmesh, prevent the player from doing any landscaping on this specific plot.
            public bool HasEdgeMesh;    // If this plot type has edge meshes. Required to generate the height offset data. 
            public bool UseForStaffGeneration = true;
            public bool AllowApplySamplePositionWorkaround; // most things should not be trying to navigate to a location not on the navmesh - this is an emergency fix for maybe the worst case scenario

            // plot geometry
            public RoomDefinition Definition;


            public int DefinitionID;


            public Bounds Bounds;

            // array of plot layers
            public PlotLayerRecord[] PlotLayerRecords;

            // plot activation items
            public List<PlotActivationItemRecord> PlotActivationItemRecords;

            // must record info about which tiles are which so we can properly grow plots and perform other activities that don't require item validation
            public TileTypeArray TileTypes;

            // array of 'other' plot unique IDs which must be built before this plot can be built
            public int[] OtherUniquePlotIDsToBuild;



            public void UpdateNonLevelEditorDataFrom(PlotRecord otherPlotRecord)
            {
                // update all the data that can be from a level editor item definition
                DefinitionID = otherPlotRecord.DefinitionID;

                PlotEditorName = otherPlotRecord.PlotEditorName; // only for debugging

                UsePlotDisplayName = otherPlotRecord.UsePlotDisplayName;
                DisplayName = otherPlotRecord.DisplayName;
                LocBuyPlotTooltip = otherPlotRecord.LocBuyPlotTooltip;

                // we don't change the name

                UseForStaffGeneration = otherPlotRecord.UseForStaffGeneration;

                InitiallyBuilt = otherPlotRecord.InitiallyBuilt;
                Locked = otherPlotRecord.Locked;

                BuildCost = otherPlotRecord.BuildCost;
                BuildCostBuiltup = otherPlotRecord.BuildCostBuiltup;
                BuildDurationDays = otherPlotRecord.BuildDurationDays;
                BuildUsesScaffolding = otherPlotRecord.BuildUsesScaffolding;

                AdditionalStudents = otherPlotRecord.AdditionalStudents;

                ObjectiveDefinition = otherPlotRecord.ObjectiveDefinition;
                ObjectiveBuiltDefinition = otherPlotRecord.ObjectiveBuiltDefinition;
                AllowApplySamplePositionWorkaround = otherPlotRecord.AllowApplySamplePositionWorkaround;

                IconOverride = otherPlotRecord.IconOverride;

                IgnoreForCameraBounds = otherPlotRecord.IgnoreForCameraBounds;

                NoNavigation = otherPlotRecord.NoNavigation;
                NoLandscapeNavAreas = otherPlotRecord.NoLandscapeNavAreas;
                AllowPostBuildMerge = otherPlotRecord.AllowPostBuildMerge;
                AllowWeeds = otherPlotRecord.AllowWeeds;
                PreventPlayerLandscaping = otherPlotRecord.PreventPlayerLandscaping;
                HasEdgeMesh = otherPlotRecord.HasEdgeMesh;
            }
        }

        [Serializable]
        public class PlotActivationItemRecord
        {
            public Vector3 WorldPosition;
            public long DefinitionID;
        }

        [Serializable]
        public class LevelRecord
        {
            public Versions Version;
            public string ScenarioName; // must record name as the address we load from may change between levels
            public List<PlotRecord> PlotRecords;
            public List<RoomRecord> RoomRecords;
            public List<ItemRecord> NonAreaItemRecords;
            public List<ItemRecord> ArrivalItemRecords;
            public List<NavPlotWaypointRecord> NavPlotWaypointRecords;
            public StaffGenerationRecord StaffGenerationRecord;
            public List<StudentRecord> StudentRecords;
            public AmbienceCellsArray AmbienceMap;
            public bool AllowPlotBuildDurationScaling;
            public float MinimumHeightForCameraFocus;

            public int NextPlotUniqueId;

            public void ClearAll()
            {
                Version = 0;
                ScenarioName = "";

                AmbienceMap = null;

                PlotRecords = null;
                RoomRecords = null;
                NonAreaItemRecords = null;

                NavPlotWaypointRecords = null;

                StaffGenerationRecord = null;

                StudentRecords = null;

                AllowPlotBuildDurationScaling = true;
                MinimumHeightForCameraFocus = 25;
            }

            public void UpdateVersion()
            {
                Version = Versions.Max - 1;
            }

            public void UpdateScenarioName(UnityEngine.Object assetInstance)
            {
                ScenarioName = assetInstance.name;
            }

            public void GetPlotOriginalAndMergedRecordIds(FloorAreaPlotInstance plot, out int originalScenarioPlotRecordId, out List<int> mergedScenarioPlotRecordIds)
            {
                int scenarioPlotRecordId = PlotRecords.FindIndex(record => record.PlotUniqueId == plot.OriginalPlotUniqueId);

                GameDebug.Assert(scenarioPlotRecordId != -1);

                // create arrays of the original record and any plot records for plots that were merged into it
                originalScenarioPlotRecordId = scenarioPlotRecordId;

                mergedScenarioPlotRecordIds = new List<int>();

                foreach (FloorAreaPlotInstance mergedPlot in plot.MergedPlots)
                {
                    int mergedScenarioPlotRecordId = PlotRecords.FindIndex(record => record.PlotUniqueId == mergedPlot.OriginalPlotUniqueId);

                    GameDebug.Assert(mergedScenarioPlotRecordId != -1);

                    mergedScenarioPlotRecordIds.Add(mergedScenarioPlotRecordId);
                }
            }

            public void GetPlotOriginalAndMergedRecordIdsByIndex(FloorAreaPlotInstance plot, out int originalScenarioPlotRecordId, out List<int> mergedScenarioPlotRecordIds)
            {
                int scenarioPlotRecordId = PlotRecords.FindIndex(record => record.PlotUniqueId == plot.OriginalPlotUniqueId);

                GameDebug.Assert(scenarioPlotRecordId != -1);

                // create arrays of the original record and any plot records for plots that were merged into it
                originalScenarioPlotRecordId = scenarioPlotRecordId;

                mergedScenarioPlotRecordIds = new List<int>();

                foreach (FloorAreaPlotInstance mergedPlot in plot.MergedPlots)
                {
                    mergedScenarioPlotRecordIds.Add(mergedPlot.IndexOfPlotRecordInLevelScenario);
                }
            }

            public void GetPlotOriginalAndMergedRecords(int originalScenarioPlotRecordId, List<int> mergedScenarioPlotRecordIds, out PlotRecord originalPlotRecord, out List<PlotRecord> plotRecords)
            {
                originalPlotRecord = PlotRecords[originalScenarioPlotRecordId];

                plotRecords = new List<PlotRecord>();

                foreach (int mergedScenarioPlotRecordId in mergedScenarioPlotRecordIds)
                {
                    plotRecords.Add(PlotRecords[mergedScenarioPlotRecordId]);
                }
            }

            public void GetPlotOriginalAndMergedRecordsByIndex(int originalScenarioPlotRecordId, List<int> mergedScenarioPlotRecordIds, out PlotRecord originalPlotRecord, out List<PlotRecord> plotRecords)
            {
                originalPlotRecord = PlotRecords[originalScenarioPlotRecordId];

                plotRecords = new List<PlotRecord>();

                foreach (int scenarioPlotRecordId in mergedScenarioPlotRecordIds)
                {
                    PlotRecord plotRecord = PlotRecords[scenarioPlotRecordId];

                    GameDebug.Assert(plotRecord != null);

                    plotRecords.Add(plotRecord);
                }
            }
        }

        [Serializable]
        public class RoomRecordFlat
        {
            public int RoomID;
            public int DefinitionID;
            public RoomDefinition Definition;
            public int ParentRoomInstanceIndex;

            // for rooms in floor area instances
            public EPlotLayer PlotLayer;
            public EPlotState PlotState;
            public GridCoord Anchor;
            public Vector3 WorldPosition;
            public TileArray Tiles;

            // for floor area instances
            public Bounds PlotBounds;
            public int OriginalScenarioPlotRecordID;
            public List<int> MergedScenarioPlotRecordIDs;

            // items
            public List<ItemRecord> ItemRecords;

            // landscape items
            public LandscapeRecord LandscapeRecord;
        }

        [Serializable]
        public class StaffGenerationRecord
        {
            public List<StaffRecord> StaffRecords;
        }

        [Serializable]
        public class StaffRecord
        {
            public StaffDefinition Definition;

            /// <summary>
            /// Rank of the staff for which to spawn the characters of the given definition.
            /// </summary>
            public int Rank;

            /// <summary>
            /// Qualifications of the staff for which to spawn the characters of the given definition.
            /// </summary>
            public List<QualificationDefinition> Qualifications;

            /// <summary>
            /// Levels of the staff for which to spawn the characters of the given definition.
            /// </summary>
            public List<int> QualificationLevels;
        }

        [Serializable]
        public class StudentRecord
        {
            public LocalisedString FirstName;
            public LocalisedString LastName;
            public ESex Sex;

            public StudentArchetypeDefinition Archetype;
            public float LearningRate;
        }


        public class LevelScenarioContext
        {
            public bool _isLoading;
            public string _scenarioName;
            public CampusState _campusState;
            public DefinitionsDatabase _roomDefinitionDatabase;
            public DefinitionsDatabase _gameItemDefinitionDatabase;
            public LandscapingConfig _levelLandscapeConfig;
            public List<RoomRecord> _roomRecords;
            public List<RoomInstance> _loadedRoomInstances;
            public List<GameItemInstance> _spawnedItemInstances;
            public int _numMissingItemDefinitionErrors;
            public int _numMissingRoomDefinitionErrors;
            public int _numGeneralErrors;
            public int _numGeneralWarnings;

            public RoomDefinition GetRoomDefinitionFromID(int definitionID)
            {
                return (RoomDefinition)_roomDefinitionDatabase.DefinitionFromIdentifier(definitionID);
            }

            public GameItemDefinition GetItemDefinitionFromID(long definitionID)
            {
                return (GameItemDefinition)_gameItemDefinitionDatabase.DefinitionFromIdentifier(definitionID);
            }

            public RoomRecord GetRoomRecordFromID(int roomID)
            {
                return _roomRecords[roomID];
            }

            public int GetIDFromRoomRecord(RoomRecord roomRecord)
            {
                return _roomRecords.IndexOf(roomRecord);
            }

            public void AddLoadedRoomInstance(RoomInstance room)
            {
                _loadedRoomInstances.Add(room);
            }

            public RoomInstance GetLoadedRoomInstance(int index)
            {
                return _loadedRoomInstances[index];
            }
        }



        // returns the scenario name
        public string GetScenarioName()
        {
            return _levelRecord.ScenarioName;
        }

        // Coroutine creation
        public IEnumerator ApplyToLevelAsync()
        {
            RoomInstance.EnableAsyncTileMeshing = false;
            RoomInstance.AsyncMeshingActive = true;

            PhotonMetrics.EventStart("LevelScenarioV1_ApplyToLevelAsync");

            Debug.Log("LevelScenarioV2: ApplyToLevelAsync");

            LevelScenarioContext context;

            CreateContextForLoading(out context, null, CampusState.Get().GetDefinitionDatabase(), _levelRecord.RoomRecords);

            // apply things to the level...
            foreach (PlotRecord plotRecord in _levelRecord.PlotRecords)
            {
                FloorAreaPlotInstance plot = RuntimeInstantiatePlot(context, plotRecord, plotRecord.Bounds);

                // store whether the plot was initially built
                plot.InitiallyBuilt = plotRecord.InitiallyBuilt;

                Debug.Log("LevelScenarioV2: Applying PlotRecord " + plotRecord.PlotUniqueId);

                FloorAreaPlotInstance.DeserializePlotIDAndName(plotRecord.PersistentName, out int persistentSavedSegment, out string persistentName);

                PhotonMetrics.EventStart("LevelScenarioV1_ApplyToLevelAsync_ApplyPlotRecord_" + plot.PlotUniqueId + "_" + persistentSavedSegment + "_" + persistentName);

                for (int plotLayerIndex = 0; plotLayerIndex < MTiles.cPlotLayerCount; plotLayerIndex++)
                {
                    PlotLayerRecord plotLayerRecord = plotRecord.PlotLayerRecords[plotLayerIndex];

                    // skip any empty plot layer records
                    if (plotLayerRecord == null)
                    {
                        continue;
                    }

                    // create any room in that plot layer
                    yield return plot.StartCoroutine(RuntimeInstantiatePlotLayerContentAsync(context, plot, (EPlotLayer)plotLayerIndex, plotLayerRecord));
                }

                PhotonMetrics.EventEnd("LevelScenarioV1_ApplyToLevelAsync_ApplyPlotRecord_" + plot.PlotUniqueId + "_" + persistentSavedSegment + "_" + persistentName);
            }

            

            // apply staff generation records
            if (_levelRecord.StaffGenerationRecord != null)
            {
                GenerateStaff(context, _levelRecord.StaffGenerationRecord);
            }

            if (ErrorsEncountered(context))
            {
                Debug.LogError("LevelScenarioV2.ApplyToLevelAsync: Encountered errors while applying Scenario! Data may be invalid!");
            }

            // scan native navmesh
            NavigationSystem.NavMeshSystem.UpdateScene();

            PhotonMetrics.EventEnd("LevelScenarioV1_ApplyToLevelAsync");
        }

        // main method for creating campus from our data
        public void ApplyToLevel()
        {
            // Disable async tile meshing
            RoomInstance.EnableAsyncTileMeshing = false;

            PhotonMetrics.EventStart("LevelScenarioV1_ApplyToLevel");

            Debug.Log("LevelScenarioV2: ApplyToLevel");

            LevelScenarioContext context;

            CreateContextForLoading(out context, null, CampusState.Get().GetDefinitionDatabase(), _levelRecord.RoomRecords);

            // apply things to the level...
            foreach (PlotRecord plotRecord in _levelRecord.PlotRecords)
            {
                FloorAreaPlotInstance plot = RuntimeInstantiatePlot(context, plotRecord, plotRecord.Bounds);

                // store whether the plot was initially built
                plot.InitiallyBuilt = plotRecord.InitiallyBuilt;


                Debug.Log("LevelScenarioV2: Applying PlotRecord " + plotRecord.PlotUniqueId);

                FloorAreaPlotInstance.DeserializePlotIDAndName(plotRecord.PersistentName, out int persistentSavedSegment, out string persistentName);

                PhotonMetrics.EventStart("LevelScenarioV1_ApplyToLevel_ApplyPlotRecord_" + plot.PlotUniqueId + "_" + persistentSavedSegment + "_" + persistentName);

                for (int plotLayerIndex = 0; plotLayerIndex < MTiles.cPlotLayerCount; plotLayerIndex++)
                {
                    PlotLayerRecord plotLayerRecord = plotRecord.PlotLayerRecords[plotLayerIndex];

                    // skip any empty plot layer records
                    if (plotLayerRecord == null)
                    {
                        continue;
                    }

                    // create any room in that plot layer
                    RuntimeInstantiatePlotLayerContent(context, plot, (EPlotLayer)plotLayerIndex, plotLayerRecord);
                }

                PhotonMetrics.EventEnd("LevelScenarioV1_ApplyToLevel_ApplyPlotRecord_" + plot.PlotUniqueId + "_" + persistentSavedSegment + "_" + persistentName);
            }


            // apply staff generation records
            if (_levelRecord.StaffGenerationRecord != null)
            {
                GenerateStaff(context, _levelRecord.StaffGenerationRecord);
            }

            if (ErrorsEncountered(context))
            {
                Debug.LogError("LevelScenarioV2.ApplyToLevel: Encountered errors while applying Scenario! Data may be invalid!");
            }

            // scan native navmesh
            NavigationSystem.NavMeshSystem.UpdateScene();

            RoomInstance.EnableAsyncTileMeshing = false;

            PhotonMetrics.EventEnd("LevelScenarioV1_ApplyToLevel");
        }

        public void ApplyNonSaveablePlotsToLevel(LevelScenarioContext context, out List<FloorAreaPlotInstance> plotsAdded)
        {
            PhotonMetrics.EventStart("LevelScenarioV1_ApplyNonSaveablePlotsToLevel");

            plotsAdded = new List<FloorAreaPlotInstance>();

            // apply things to the level...
            foreach (PlotRecord plotRecord in _levelRecord.PlotRecords)
            {
                // perform create plot only if plot is non-saveable...
                if (!plotRecord.Definition.IsSaveable)
                {
                    FloorAreaPlotInstance plot = RuntimeInstantiatePlot(context, plotRecord, plotRecord.Bounds, false);

                    plotsAdded.Add(plot);
                }
            }

            PhotonMetrics.EventEnd("LevelScenarioV1_ApplyNonSaveablePlotsToLevel");
        }

        public void ApplyPlotLayerDataToPlot(FloorAreaPlotInstance plot, EPlotLayer plotLayer, out List<GameItemInstance> spawnedGameItemInstances)
        {
            PhotonMetrics.EventStart("LevelScenarioV1_ApplyPlotLayerDataToPlot");

            Debug.LogWarning("Applying " + plotLayer + " to Plot " + plot.PlotUniqueId);

            LevelScenarioContext context;

            CreateContextForLoading(out context, null, CampusState.Get().GetDefinitionDatabase(), _levelRecord.RoomRecords);

            int plotLayerIndex = (int)plotLayer;

            PlotRecord plotRecord = _levelRecord.PlotRecords[plot.IndexOfPlotRecordInLevelScenario];

            PlotLayerRecord plotLayerRecord = plotRecord.PlotLayerRecords[plotLayerIndex];

            if (plotLayerRecord != null)
            {
                // create any room in that plot layer
                RuntimeInstantiatePlotLayerContent(context, plot, plotLayer, plotLayerRecord);

                // get newly spawned game item instances for e.g. item validation
                spawnedGameItemInstances = plot.GetSpawnedGameItems(true, true);
            }
            else
            {
                spawnedGameItemInstances = new List<GameItemInstance>();
            }

            PhotonMetrics.EventEnd("LevelScenarioV1_ApplyPlotLayerDataToPlot");
        }

        public void ReApplyPlotLayerLandscapeItems(FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            PhotonMetrics.EventStart("LevelScenarioV1_ReApplyPlotLayerLandscapeItems");

            int plotLayerIndex = (int)plotLayer;

            PlotRecord plotRecord = _levelRecord.PlotRecords[plot.IndexOfPlotRecordInLevelScenario];

            PlotLayerRecord plotLayerRecord = plotRecord.PlotLayerRecords[plotLayerIndex];

            if (plotLayerRecord != null)
            {
                // re-apply the landscape items of that plot layer
                RuntimeInstantiatePlotLandscapeItems(plotLayerRecord.LandscapeRecord, plot, plotLayer, true);
            }

            PhotonMetrics.EventEnd("LevelScenarioV1_ReApplyPlotLayerLandscapeItems");
        }

        public static bool CreateContextForLoading(out LevelScenarioContext context, string scenarioName, DefinitionsDatabase definitionsDatabase, List<RoomRecord> roomRecords = null)
        {
            List<RoomRecord> combinedRoomRecords = new List<RoomRecord>();

            if (roomRecords != null)
            {
                combinedRoomRecords.AddRange(roomRecords);
            }

            return CreateContext(out context, scenarioName, definitionsDatabase, combinedRoomRecords, true);
        }

        public static bool CreateContextForSaving(out LevelScenarioContext context, string scenarioName)
        {
            return CreateContext(out context, scenarioName, null, null, false);
        }

        static bool CreateContext(out LevelScenarioContext context, string scenarioName, DefinitionsDatabase definitionsDatabase, List<RoomRecord> roomRecords, bool bLoading)
        {
            context = new LevelScenarioContext();

            context._isLoading = bLoading;
            context._scenarioName = scenarioName;
            context._campusState = CampusState.Get();
            context._roomDefinitionDatabase = definitionsDatabase;
            context._gameItemDefinitionDatabase = definitionsDatabase;
            context._levelLandscapeConfig = context._campusState.Landscaping;
            context._roomRecords = roomRecords;

            context._loadedRoomInstances = new List<RoomInstance>();
            context._spawnedItemInstances = new List<GameItemInstance>();

            context._numMissingItemDefinitionErrors = 0;
            context._numMissingRoomDefinitionErrors = 0;
            context._numGeneralErrors = 0;

            return true;
        }

        public static bool ErrorsEncountered(LevelScenarioContext context)
        {
            return context._numMissingItemDefinitionErrors > 0 || context._numMissingRoomDefinitionErrors > 0 || context._numGeneralErrors > 0;
        }

        public static int CheckErrors(LevelScenarioContext context)
        {
            if (context._numMissingItemDefinitionErrors > 0)
            {
                Debug.LogError("LevelScenarioV2-CheckErrors: Encountered " + context._numMissingItemDefinitionErrors + " MissingItemDefinition errors!");
            }

            if (context._numMissingRoomDefinitionErrors > 0)
            {
                Debug.LogError("LevelScenarioV2-CheckErrors: Encountered " + context._numMissingRoomDefinitionErrors + " MissingRoomDefinition errors!");
            }

            if (context._numGeneralErrors > 0)
            {
                Debug.LogError("LevelScenarioV2-CheckErrors: Encountered " + context._numGeneralErrors + " General errors!");
            }

            if (context._numGeneralWarnings > 0)
            {
                Debug.LogWarning("LevelScenarioV2-CheckErrors: Encountered " + context._numGeneralWarnings + " General warnings!");
            }

            return context._numGeneralErrors + context._numMissingItemDefinitionErrors + context._numMissingRoomDefinitionErrors;
        }

        public FloorAreaPlotInstance RuntimeInstantiatePlot(LevelScenarioContext context, PlotRecord originalPlotRecord, Bounds plotBounds, bool bSetTileData = true, int? id = null, int? savedFloorAreaID = null)
        {
            PhotonMetrics.EventStart("LevelScenarioV1_RuntimeInstantiatePlot");

            int plotAdminId = originalPlotRecord.PlotUniqueId;

            if (id != null)
            {
                plotAdminId = id.GetValueOrDefault();
            }

            // keep the save segment ID intact when applying, so the same index can be used to load the correct landscape etc.
            string serializedPersistentName = FloorAreaPlotInstance.SerializePlotIDAndName(savedFloorAreaID != null ? savedFloorAreaID.GetValueOrDefault() : plotAdminId, originalPlotRecord.PersistentName);

            FloorAreaPlotInstance plotAreaPlot = CampusState.Get().InstantiateFloorAreaPlot(originalPlotRecord.Definition, plotAdminId, GridCoord.zero, plotBounds, EPlotState.ConstructionPlanned, originalPlotRecord.Definition.Size, FloorAreaInstance.SizeMode.Tiles, false, false, bSetTileData, serializedPersistentName);

            GameDebug.Assert(plotAreaPlot != null, "Failed to instantiate Plot instance " + plotAdminId);

            OnRuntimeInstantiatePlotPreLoad(plotAreaPlot);

            // do any post-load processing the newly instantiated plot needs
            OnRuntimeInstantiatePlotPostLoad(plotAreaPlot);

            // set the PlotRecord on the floor area
            plotAreaPlot.IndexOfPlotRecordInLevelScenario = _levelRecord.PlotRecords.IndexOf(originalPlotRecord);

            PhotonMetrics.EventEnd("LevelScenarioV1_RuntimeInstantiatePlot");

            return plotAreaPlot;
        }

        static void FindPlotNameAndInteger(string plotName, out string name, out int integer)
        {
            int underscoreIndex = plotName.IndexOf('_');
            GameDebug.Assert(underscoreIndex != -1);

            name = plotName.Substring(0, underscoreIndex);
            integer = int.Parse(plotName.Substring(underscoreIndex + 1));
        }

        #region RuntimeInstantiateConstructionPlot

        public void OnRuntimeInstantiatePlotPreLoad(FloorAreaPlotInstance plot)
        {
            // root floor child
            GameDebug.Assert(plot.RootFloorChild != null);
            plot.RootFloorChild.DestroyAllItems();
            plot.RootFloorChild.DestroyCustomisationModels();
        }

        public void OnRuntimeInstantiatePlotPostLoad(FloorAreaPlotInstance plot)
        {
            // these methods recalculate data when the plot geometry changes (at init of level and on the fly)
            plot.UpdateLocked();
            plot.UpdateExpandable();
        }

        FloorAreaPlotInstance RuntimeInstantiatePlot(LevelScenarioContext context, PlotRecord plotRecord)
        {
            Bounds plotBounds = CalcPlotBoundsFromPlotRecord(plotRecord);

            return RuntimeInstantiatePlot(context, plotRecord, plotBounds);
        }

        void SetupPlotPostInstantiateLayerContent(LevelScenarioContext context, FloorAreaPlotInstance plot, PlotRecord plotRecord, bool forceBuilt = false, bool initiallyUnlocked = false)
        {
            if (Application.isEditor)
            {
                SetupPlotPostInstantiateLayerContentEditor(context, plot, plotRecord);
            }
            else
            {
                SetupPlotPostInstantiateLayerContentGeneral(context, plot, plotRecord, initiallyUnlocked);
            }
        }

        void SetupPlotPostInstantiateLayerContentEditor(LevelScenarioContext context, FloorAreaPlotInstance plot, PlotRecord plotRecord)
        {
            LevelEditorManager levelEditorManager = LevelEditorManager.Get();

            levelEditorManager.SetupPlotPostInstantiate(plot, plotRecord);
        }

        void SetupPlotPostInstantiateLayerContentGeneral(LevelScenarioContext context, FloorAreaPlotInstance plot, PlotRecord plotRecord, bool initiallyUnlocked = false)
        {
            // setup the ObjectiveAwardMap
            plot.CheckSetupObjectiveAwardMap();
        }

        IEnumerator RuntimeInstantiatePlotLayerContentAsync(LevelScenarioContext context, FloorAreaPlotInstance plot, EPlotLayer plotLayer, PlotLayerRecord plotLayerRecord, bool bApplyLandscapeRecord = true)
        {
            // here we check to see whether the record is room or items only...

            if (plotLayerRecord.RoomRecordID != -1)
            {
                yield return plot.StartCoroutine(RuntimeInstantiatePlotLayerRoomAsync(context, context._roomRecords[plotLayerRecord.RoomRecordID], plot, plotLayer));
            }

            if (plotLayerRecord.LandscapeRecord != null)
            {
                RuntimeInstantiatePlotLandscapeItems(plotLayerRecord.LandscapeRecord, plot, plotLayer);

                // set up old level editor handles after loading
                LevelEditorManager levelEditorManager = LevelEditorManager.Get();

                Game game = Game.Instance;

                // only for the editor - ensure base layer handles are set up correctly
                if (plotLayer == EPlotLayer.Base && !game.IsGameWorldMode())
                {
                    levelEditorManager.CreateOldLevelEditorHandles(plot);
                }
            }
        }

        IEnumerator RuntimeInstantiatePlotLayerRoomAsync(LevelScenarioContext context, RoomRecord roomRecord, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            // VALIDATION
            if (roomRecord == null)
            {
                context._numGeneralErrors++;

                Debug.LogError("LevelScenarioV2 - RuntimeInstantiatePlotLayerRoom: Invalid room record!");
                yield break;
            }

            if (roomRecord.Definition == null)
            {
                context._numMissingRoomDefinitionErrors++;
                // logged as a warning: with DLC, some scenarios may never be unlocked
                Debug.LogWarning("LevelScenarioV2 - RuntimeInstantiatePlotLayerRoom: Invalid room definition!");
                yield break;
            }

            // create the specified plot room on the plot floor area
            FloorAreaInstance floor = RuntimeInstantiateRoomGeneral(context, roomRecord.Definition, plot.PlotUniqueId, plotLayer, roomRecord.Anchor, roomRecord.Tiles, plot, roomRecord.VisualOverrideIDFloor, roomRecord.VisualOverrideIDWall);

            if (floor == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - RuntimeInstantiatePlotLayerRoom: Failed to instantiate floor!");
                yield break;
            }

            ++context._numGeneralWarnings;

            floor.IndexOfPlotRecordInLevelScenario = plot.IndexOfPlotRecordInLevelScenario;

            // grow the plot to match the record
            GridArray<bool> plotTiles = plot.GetPlotRecordTiles();
            floor.CopyRoomRecordTilesToPlotRecordTiles(plotTiles);

            // NOTE: Need to do this after all plots are created at least as we need to go look at the other plots...
            Vector3 position = plot.Position;

            floor.SetWorldTransformFromLocalBounds(position);

            // update corridor mesh...
            floor.UpdateOnTilesChanged(ERoomSharedInfoChangedReason.CreatedOrDestroyed, ETileChangeReason.CreatedOrDestroyed);

            // consolidate any "reserved" tile data into the main data
            floor.ConsolidateIfConsolidationRequired();

            // set NavMeshModifier properties if the room had one assigned
            floor.SetModifierProperties();

            // "build" the plot room...
            floor.SetPlotState(EPlotState.Built);

            // add the room and floor area of the room to the level scenario context so we can validate items
            context._loadedRoomInstances.Add(floor.Room);

            yield return null;
        }

        IEnumerator RuntimeInstantiateRoomAsync(LevelScenarioContext context, RoomRecord roomRecord, FloorAreaInstance parentFloorArea)
        {
            // VALIDATION
            if (roomRecord == null)
            {
                context._numGeneralErrors++;

                Debug.LogError("LevelScenarioV2 - RuntimeInstantiateRoom: Invalid room record!");

                yield break;
            }

            if (roomRecord.Definition == null)
            {
                context._numMissingRoomDefinitionErrors++;

                // logged as a warning: with DLC, some scenarios may never be unlocked
                Debug.LogWarning("LevelScenarioV2 - RuntimeInstantiateRoom: Invalid room definition!");

                yield break;
            }

            // create the specified floor area on the specified parent floor area
            FloorAreaInstance floor = RuntimeInstantiateRoomGeneral(context, roomRecord.Definition, parentFloorArea.PlotUniqueId, roomRecord.PlotLayer, roomRecord.Anchor, roomRecord.Tiles, parentFloorArea, roomRecord.VisualOverrideIDFloor, roomRecord.VisualOverrideIDWall);
            GameDebug.Assert(floor != null);

            // where a level scenario room record is using a definition for a different size of room on the same plot layer - adjust the tiles and size of the floor
            floor.ApplyParentRoomRecordTilesToRoomRecordTiles();

            // DLC floor apply
            if (parentFloorArea.GetRoomX().RequiredRoomsLevelDefinitionInclusionFilename != null)
            {
                floor.AnchoredAdditiveRoomXRequiredDataLoad();
            }

            // create any required items in this floor area
            GameDebug.Assert(floor.IsLevelOwnedRoom());

            RuntimeInstantiateItems(context, roomRecord.ItemRecords, floor, ESpawnSpace.Local);

            // might have been used if there was a landscape item as a child of this room we've just instantiated
            if (floor.RequestedPlotFlattening)
            {
                floor.FlattenTilesInPlotForLevelScenarioRoomLandscapeItem();
            }

            // "build" the plot room...
            floor.SetPlotState(EPlotState.Built);

            // add the room and floor area of the room to the level scenario context so we can validate items
            context._loadedRoomInstances.Add(floor.Room);

            // recursively instantiate any child rooms
            foreach (int childRoomRecordID in roomRecord.ChildRoomRecordIDs)
            {
                RoomRecord childRoomRecord = context.GetRoomRecordFromID(childRoomRecordID);

                yield return null;

                if (childRoomRecord == null)
                {
                    Debug.LogError("LevelScenarioV2 - RuntimeInstantiateRoom: null childRoomRecord!");
                    break;
                }

                yield return floor.StartCoroutine(RuntimeInstantiateRoomAsync(context, childRoomRecord, floor));

                yield return null;
            }
        }


        public static void SetupAllPlotActivationItems(LevelScenarioContext context, List<PlotRecord> plotRecords)
        {
            // create any required plot activation items - they may be required as part of the setup of the plots
            foreach (PlotRecord plotRecord in plotRecords)
            {
                FloorAreaPlotInstance plot = CampusState.Get().GetFloorAreaPlotByPlotUniqueId(plotRecord.PlotUniqueId);

                SetupPlotActivationItems(context, plot, plotRecord.PlotActivationItemRecords);
            }
        }

        public static void SetupPlotActivationItems(LevelScenarioContext context, FloorAreaPlotInstance plot, List<PlotActivationItemRecord> plotActivationItemRecords)
        {
            foreach (PlotActivationItemRecord plotActivationItemRecord in plotActivationItemRecords)
            {
                GameItemInstance gameItem = plot.SpawnCubicleStartingSlotItemFromDefinition((GameItemDefinition)CampusState.Get().GetDefinitionDatabase().DefinitionFromIdentifier(plotActivationItemRecord.DefinitionID), EPlotLayer.Base, plotActivationItemRecord.WorldPosition);
            }
        }

        public static void UpdatePlotsActivationItemsStatus(LevelScenarioContext context)
        {
            foreach (FloorAreaInstance floor in CampusState.Get().FloorAreas)
            {
                floor.FindAllPlotActivationItems();

                floor.UpdatePlotActivationItemsStatus();
            }
        }

        /// <summary>
        /// Update tile data of merged plots
        /// If we are using tile data from merged plots to generate one big nav mesh for all merged plots, we need to make sure that some tiles of merged plots are not activated yet.
        /// This case can appear if the player is merging just bought plots using the plot objective world tool.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="plot"></param>
        /// <param name="plotRecords"></param>
        public static void UpdateMergedPlotTileData(LevelScenarioContext context, FloorAreaPlotInstance plot, List<PlotRecord> plotRecords)
        {
            foreach (PlotRecord plotRecord in plotRecords)
            {
                if (plotRecord.InitiallyBuilt == false && plotRecord.Locked == false)
                {
                    for (int plotLayer = 0; plotLayer < MTiles.cPlotLayerCount; plotLayer++)
                    {
                        if (plotRecord.PlotLayerRecords[plotLayer] != null)
                        {
                            RoomRecord roomRecord = plotRecord.PlotLayerRecords[plotLayer].RoomRecordID != -1 ? context._roomRecords[plotRecord.PlotLayerRecords[plotLayer].RoomRecordID] : null;

                            if (roomRecord != null && roomRecord.ItemRecords != null)
                            {
                                foreach (ItemRecord itemRecord in roomRecord.ItemRecords)
                                {
                                    if (itemRecord.Definition is LandscapePlotEventDefinition)
                                    {
                                        LandscapePlotEventDefinition landscapePlotEventDefinition = (LandscapePlotEventDefinition)itemRecord.Definition;

                                        LandscapingConfig.Entry landscapegFloorBaseData = context._levelLandscapeConfig.LandscapeFloorEntries[landscapePlotEventDefinition._landscapingFloorIndex];

                                        if (landscapegFloorBaseData.BitFlagIndices.FloorConnectsToIndices != 0)
                                        {
                                            Debug.Log("UpdateMergedPlotTileData - plot record:" + plotRecord.Definition.name + ", itemrecord:" + itemRecord.Definition.name);

                                            LevelScenarioV2.PlotRecord originalPlotRecord;
                                            List<LevelScenarioV2.PlotRecord> correspondingPlotRecords;

                                            int originalScenarioPlotRecordId;
                                            List<int> mergedScenarioPlotRecordIds;

                                            LevelRecord levelRecord = new LevelRecord();
                                            levelRecord.PlotRecords = plotRecords;

                                            levelRecord.GetPlotOriginalAndMergedRecordIdsByIndex(plot, out originalScenarioPlotRecordId, out mergedScenarioPlotRecordIds);

                                            levelRecord.GetPlotOriginalAndMergedRecordsByIndex(originalScenarioPlotRecordId, mergedScenarioPlotRecordIds, out originalPlotRecord, out correspondingPlotRecords);

                                            TileArray roomRecordTiles = context._roomRecords[plotRecord.PlotLayerRecords[plotLayer].RoomRecordID].Tiles;

                                            foreach (PlotRecord otherPlotRecord in plotRecords)
                                            {
                                                if (otherPlotRecord.InitiallyBuilt == false && otherPlotRecord.Locked == false)
                                                {
                                                    for (int plotLayerOther = 0; plotLayerOther < MTiles.cPlotLayerCount; plotLayerOther++)
                                                    {
                                                        if (otherPlotRecord.PlotLayerRecords[plotLayerOther] != null && otherPlotRecord.PlotLayerRecords[plotLayerOther].RoomRecordID != -1)
                                                        {
                                                            TileArray otherRoomRecordTiles = context._roomRecords[otherPlotRecord.PlotLayerRecords[plotLayerOther].RoomRecordID].Tiles;

                                                            if (RoomInstance.AreConnectingAndNotPhysicallyConnected(roomRecordTiles, otherRoomRecordTiles))
                                                            {
                                                                if (landscapegFloorBaseData.BitFlagIndices.FloorConnectsToIndices == MLandscaping.FloorConnectsTo.CorridorOrSubRoom)
                                                                {
                                                                    // set plot blocker
                                                                    Debug.Log("Set plot blocker ...");
                                                                    foreach (GridCoord gridCoord in otherRoomRecordTiles.ActiveIn2DArray)
                                                                    {
                                                                        if (otherPlotRecord.TileTypes[gridCoord.X, gridCoord.Y] == EPlotTileType.Wall)
                                                                        {
                                                                            otherRoomRecordTiles[gridCoord.X, gridCoord.Y] = false;
                                                                        }
                                                                    }

                                                                    CampusState campusState = CampusState.Get();

                                                                    webAPIPopUpMessageDefinition webAPIPopUpMessageDefinitionCorridorConnectsToPlotWhenBought = (webAPIPopUpMessageDefinition)campusState.LevelEditorConfig.PopUps[0];

                                                                    PopUpMessage.PopUpInfo popUpInfo = new PopUpMessage.PopUpInfo();

                                                                    popUpInfo._messageToDisplay = webAPIPopUpMessageDefinitionCorridorConnectsToPlotWhenBought.Title;
                                                                    popUpInfo._messageToDisplay += "\n";
                                                                    popUpInfo._messageToDisplay += webAPIPopUpMessageDefinitionCorridorConnectsToPlotWhenBought.Information;

                                                                    PopUpMessage.ShowPopUp(popUpInfo, true);
                                                                }
                                                                else if (landscapegFloorBaseData.BitFlagIndices.FloorConnectsToIndices == MLandscaping.FloorConnectsTo.SubRoomOrFloorPlotMerges)
                                                                {
                                                                    Debug.Log("Set plot unlocked ...");

                                                                    // originalPlotRecord is passed so that a plot record from within the list of plot records can be used as the original
                                                                    CampusState.Get().UnlockPlots(correspondingPlotRecords, false, originalPlotRecord);
                                                                }
                                                                else
                                                                {
                                                                    Debug.LogError("UpdateMergedPlotTileData - Floor Connects To should not be any other bit number!");
                                                                }

                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            break;
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        static void RuntimeInstantiatePlotLayerContent(LevelScenarioContext context, FloorAreaPlotInstance plot, EPlotLayer plotLayer, PlotLayerRecord plotLayerRecord, bool bApplyLandscapeRecord = true)
        {
            // nothing recorded for this plot layer
            if (plotLayerRecord == null)
            {
                return;
            }

            // create the plot layer room, if there is one
            if (plotLayerRecord.RoomRecordID != -1)
            {
                RuntimeInstantiatePlotLayerRoom(context, context._roomRecords[plotLayerRecord.RoomRecordID], plot, plotLayer);
            }

            if (bApplyLandscapeRecord && plotLayerRecord.LandscapeRecord != null)
            {
                RuntimeInstantiatePlotLandscapeItems(plotLayerRecord.LandscapeRecord, plot, plotLayer);

                // in the editor, base layer handles need setting up after loading
                if (plotLayer == EPlotLayer.Base && !Game.Instance.IsGameWorldMode())
                {
                    LevelEditorManager.Get().CreateOldLevelEditorHandles(plot);
                }
            }
        }

        static void RuntimeInstantiatePlotLayerRoom(LevelScenarioContext context, RoomRecord roomRecord, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            // VALIDATION
            if (roomRecord == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - RuntimeInstantiatePlotLayerRoom: Invalid room record!");
                return;
            }

            if (roomRecord.Definition == null)
            {
                context._numMissingRoomDefinitionErrors++;
                // logged as a warning: with DLC, some scenarios may never be unlocked
                Debug.LogWarning("LevelScenarioV2 - RuntimeInstantiatePlotLayerRoom: Invalid room definition!");
                return;
            }

            // put the plot layer room onto the plot
            FloorAreaInstance floor = RuntimeInstantiateRoomGeneral(context, roomRecord.Definition, plot.PlotUniqueId, plotLayer, roomRecord.Anchor, roomRecord.Tiles, plot, roomRecord.VisualOverrideIDFloor, roomRecord.VisualOverrideIDWall);

            if (floor == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - RuntimeInstantiatePlotLayerRoom: Failed to instantiate floor!");
                return;
            }

            floor.IndexOfPlotRecordInLevelScenario = plot.IndexOfPlotRecordInLevelScenario;

            // match the plot tiles to the record
            floor.CopyRoomRecordTilesToPlotRecordTiles(plot.GetPlotRecordTiles());

            floor.SetWorldTransformFromLocalBounds(plot.Position);

            floor.UpdateOnTilesChanged(ERoomSharedInfoChangedReason.CreatedOrDestroyed, ETileChangeReason.CreatedOrDestroyed);
            floor.ConsolidateIfConsolidationRequired();

            floor.SetModifierProperties();

            floor.SetPlotState(EPlotState.Built);

            // keep track of the room so its items can be validated
            context.AddLoadedRoomInstance(floor.Room);
        }

        static void RuntimeInstantiateRoom(LevelScenarioContext context, RoomRecord roomRecord, FloorAreaInstance parentFloorArea)
        {
            // VALIDATION
            if (roomRecord == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - RuntimeInstantiateRoom: Invalid room record!");
                return;
            }

            if (roomRecord.Definition == null)
            {
                context._numMissingRoomDefinitionErrors++;
                // logged as a warning: with DLC, some scenarios may never be unlocked
                Debug.LogWarning("LevelScenarioV2 - RuntimeInstantiateRoom: Invalid room definition!");
                return;
            }

            // put the room onto its parent floor area
            FloorAreaInstance floor = RuntimeInstantiateRoomGeneral(context, roomRecord.Definition, parentFloorArea.PlotUniqueId, roomRecord.PlotLayer, roomRecord.Anchor, roomRecord.Tiles, parentFloorArea, roomRecord.VisualOverrideIDFloor, roomRecord.VisualOverrideIDWall);
            GameDebug.Assert(floor != null);

            floor.ApplyParentRoomRecordTilesToRoomRecordTiles();

            if (parentFloorArea.GetRoomX().RequiredRoomsLevelDefinitionInclusionFilename != null)
            {
                floor.AnchoredAdditiveRoomXRequiredDataLoad();
            }

            // spawn the room's items
            GameDebug.Assert(floor.IsLevelOwnedRoom());

            RuntimeInstantiateItems(context, roomRecord.ItemRecords, floor, ESpawnSpace.Local);

            if (floor.RequestedPlotFlattening)
            {
                floor.FlattenTilesInPlotForLevelScenarioRoomLandscapeItem();
            }

            floor.SetPlotState(EPlotState.Built);

            context.AddLoadedRoomInstance(floor.Room);

            // child rooms are created below this one
            foreach (int childRoomRecordID in roomRecord.ChildRoomRecordIDs)
            {
                RoomRecord childRoomRecord = context.GetRoomRecordFromID(childRoomRecordID);

                if (childRoomRecord == null)
                {
                    Debug.LogError("LevelScenarioV2 - RuntimeInstantiateRoom: null childRoomRecord!");
                    break;
                }

                RuntimeInstantiateRoom(context, childRoomRecord, floor);
            }
        }

        #endregion
        #region Create and "Instantiate" RoomRecords (which are really only some data held by a C# class)

        static FloorAreaInstance RuntimeInstantiateRoomGeneral(LevelScenarioContext context, RoomDefinition roomDefinition, int roomUniqueID, EPlotLayer plotLayer, GridCoord anchor, TileArray tileArray, FloorAreaInstance parentFloorArea, long visualOverrideIDFloor, long visualOverrideIDWall)
        {
            // we don't currently set a grid coord for the anchor where its a level scenario floor area whatever... issues being that:
            // 1. the grid is already used by tile data, but could set level scenario tile data as anchor+tile data in the local coordinates of tiile data - this is misleading tho
            // 2. some rooms have tile data "bleeding" to the other side of their anchor data, so can't trust a grid coord
            FloorAreaInstance floorArea = CampusState.Get().RuntimeInstantiateRoom(roomDefinition, roomUniqueID, plotLayer, anchor, tileArray, parentFloorArea, visualOverrideIDFloor, visualOverrideIDWall, default, default, default, default, default);

            if (floorArea == null)
            {
                GameDebug.LogError("FloorArea.RuntimeInstantiateRoomGeneral-Could not RuntimeInstantiateRoom plot layer " + plotLayer + " for " + roomDefinition.name);
                return null;
            }

            return floorArea;
        }

        private static void RuntimeInstantiateItems(LevelScenarioContext context, List<ItemRecord> itemRecords, FloorAreaInstance floorArea, ESpawnSpace spawnSpace)
        {
            {
                // iterate through the item records, and spawn any instances
                foreach (ItemRecord itemRecord in itemRecords)
                {
                    if (PhotonMetrics.EnablePhotonMetrics) PhotonMetrics.EventStart("LevelScenarioV1_RuntimeInstantiateItems " + itemRecord.Definition?.name);

                    GameItemInstance gameItemInstance = RuntimeInstantiateItem(context, itemRecord, floorArea, spawnSpace);
                    if (gameItemInstance != null)
                    {
                        context._spawnedItemInstances.Add(gameItemInstance);
                    }

                    if (PhotonMetrics.EnablePhotonMetrics) PhotonMetrics.EventEnd("LevelScenarioV1_RuntimeInstantiateItems " + itemRecord.Definition?.name);
                }
            }
        }

        static void RuntimeInstantiateNavPlotWaypoints(LevelScenarioContext context, List<NavPlotWaypointRecord> itemRecords, FloorAreaInstance floorArea, ESpawnSpace spawnSpace)
        {
            {
                // iterate through the waypoint records, and spawn any instances
                foreach (ItemRecord itemRecord in itemRecords)
                {
                    if (PhotonMetrics.EnablePhotonMetrics) PhotonMetrics.EventStart("LevelScenarioV1_RuntimeInstantiateNavPlotWaypoints " + itemRecord.Definition?.name);

                    GameItemInstance gameItemInstance = RuntimeInstantiateItem(context, itemRecord, floorArea, spawnSpace);
                    if (gameItemInstance != null)
                    {
                        context._spawnedItemInstances.Add(gameItemInstance);
                    }

                    if (PhotonMetrics.EnablePhotonMetrics) PhotonMetrics.EventEnd("LevelScenarioV1_RuntimeInstantiateNavPlotWaypoints " + itemRecord.Definition?.name);
                }
            }
        }

        static GameItemInstance RuntimeInstantiateItem(LevelScenarioContext context, ItemRecord itemRecord, FloorAreaInstance floorArea, ESpawnSpace spawnSpace)
        {
            GameDebug.Assert(floorArea != null, "RuntimeInstantiateItem: No floorArea specified for item " + itemRecord.Definition);

            GameItemInstance gameItemInstance = SpawnGameItemGeneral(context, itemRecord.Definition, floorArea.PlotLayer, itemRecord.ItemFlags, itemRecord.LocalPosition, itemRecord.LocalPosition2, itemRecord.LocalRotation, floorArea, spawnSpace, itemRecord.CustomisationSwatchIndex, itemRecord.GeneralParamInt1);
            GameDebug.Assert(gameItemInstance != null);

            return gameItemInstance;
        }
        #endregion

        #region Instantiate*Generic - item

        // THIS CODE MUST BE BOTH LOAD AND SAVE AGNOSTIC
        static GameItemInstance SpawnGameItemGeneral(LevelScenarioContext context, GameItemDefinition definition, EPlotLayer plotLayer, int itemFlags, Vector3 localPosition1, Vector3 localPosition2, float localRotation, FloorAreaInstance floorArea, ESpawnSpace space, int customisationSwatchIndex, int generalParamInt1)
        {
            // cache constants
            int hasCustomisationsCheck = TInventory.GetItemFlags(MInventory.ItemFlags.HasCustomisations) & itemFlags;
            int issubRoomReceiverCheck = TInventory.GetItemFlags(MInventory.ItemFlags.SubRoomReceiver) & itemFlags;
            int hasControllerSlotFlagCheck = TInventory.GetItemFlags(MInventory.ItemFlags.HasControllerSlotFlag) & itemFlags;

            // create the item...
            Vector3 position = floorArea.ConvertLocalCoordinatesToWorldCoordinates(localPosition1);

            // add to a slot
            GameDebug.Assert((floorArea.PlotLayer < EPlotLayer.NumLayers) && (floorArea.PlotLayer >= EPlotLayer.Base), "!!");

            GameItemInstance gameItem = floorArea.AddToParentSlot(definition, hasCustomisationsCheck > 0, hasControllerSlotFlagCheck > 0, position, localRotation, space, out int unusedParentSlotIndex, out bool createdGameItem, customisationSwatchIndex, false);

            if (createdGameItem && gameItem != null && gameItem._BaseItem != null)
            {
                Vector3 itemPosition = floorArea.transform.position + gameItem.GameObjectTransform.localPosition;

                switch (space)
                {
                    case ESpawnSpace.Local:
                        gameItem._BaseItem.InitialiseItemLocalSpace();
                        break;
                    case ESpawnSpace.World:
                        gameItem._BaseItem.InitialiseItem(itemPosition);
                        break;
                }
            }

            if (gameItem != null)
            {
                EPlotLayer floorPlotLayer = floorArea.PlotLayer;

                GameDebug.Assert((floorPlotLayer < EPlotLayer.NumLayers) && (floorPlotLayer >= EPlotLayer.Base), "!!");

                if (issubRoomReceiverCheck > 0)
                {
                    RoomInstance levelOwnedRoomWithFloorArea = floorArea.GetLevelOwnedRoomWithFloorArea();

                    // in occasional circumstances (dismantling a room) we can get a null return
                    if (levelOwnedRoomWithFloorArea != null)
                    {
                        BaseItemSubRoomReceiver itemSubRoomReceiver = levelOwnedRoomWithFloorArea.FindRoomItemOfType<BaseItemSubRoomReceiver>();

                        if (context._isLoading == true)
                        {
                            if (gameItem._DesiredSubRoom != null)
                            {
                                itemSubRoomReceiver.AddUnAttachedItem(gameItem._DesiredSubRoom);

                                // cache the sub room on this gameItem for use below (and post aliasing)
                                gameItem._LinkedUnattachedSubroomTemporary = gameItem._DesiredSubRoom;

                                // the item may not be initialised yet, so set the owner here
                                gameItem._DesiredSubRoom.SetOwningItem((GameItemInstance)gameItem._BaseItem);
                            }
                        }
                        else
                        {
                            itemSubRoomReceiver.AddUnAttachedItem(gameItem._LinkedUnattachedSubroomTemporary);
                        }

                        gameItem._DesiredSubRoom = null;
                    }
                }
            }

            return gameItem;
        }

        #endregion
        #region Instantiate*Generic - landscaping

        static void RuntimeInstantiatePlotLandscapeItems(LandscapeRecord landscapeRecord, FloorAreaPlotInstance plot, EPlotLayer plotLayer, bool bAdditive = false)
        {
            // loop through landscaping data
            Landscape landscape = plot.GetLandscapeConfigForCurrentLayer().Landscape;

            if (!bAdditive)
            {
                // call remove items but leave save data - this way we don't reset the save data on this object in later runs
                landscape.RemoveLandscapeObjectsFromTileData(false);
            }
            else
            {
                // reset data to the original landscape data
                Record landscapeRecordAsRoomRecord = new Record();

                landscapeRecordAsRoomRecord.LayerRecords = new LayerRecords();
                landscapeRecordAsRoomRecord.LayerRecords.NumLayers = 7;
                landscapeRecordAsRoomRecord.LayerRecords.Layers = new LayerRecord[7];
                landscapeRecordAsRoomRecord.LayerRecords.Layers[4] = landscapeRecord.AttributeMap;
                landscapeRecordAsRoomRecord.LayerRecords.Layers[5] = landscapeRecord.LandscapeObjectMap;
                landscapeRecordAsRoomRecord.LayerRecords.Layers[6] = landscapeRecord.TerrainMap;

                landscape._LandscapeData.RefreshTo30Floors30Objects(landscapeRecordAsRoomRecord);
            }

            // reapply to "level editor" data
            ApplyLandscapeMapData(landscape, landscapeRecord);

            // ValidationManager needs this updated, or saving won't save the floor...
            landscape._NeedsToSave = true;
        }

        static void ApplyLandscapeMapData(Landscape landscape, LandscapeRecord landscapeRecord)
        {
            int plotLayerAsInt = (int)landscape.PlotLayer;

            for (int x = 0; x < MTiles.cLevelSizeInTilesX; x++)
            {
                for (int z = 0; z < MTiles.cLevelSizeInTilesZ; z++)
                {
                    LandscapeCellAttributeMap.Attributes attribute = landscapeRecord.AttributeMap[x, z];

                    if (attribute.Attribute0 != 0 || attribute.Attribute1 != 0 || attribute.Attribute2 != 0)
                    {
                        landscape._LandscapeData._CellAttributeMap.Attributes[x][z] = attribute;
                    }

                    if (landscapeRecord.LandscapeObjectMap[x, z] != 0)
                    {
                        landscape._LandscapeData._LandscapeObjectMap[x][z] = landscapeRecord.LandscapeObjectMap[x, z];

                        landscape._LandscapeData._PlotLayerOfLandscapeObject[plotLayerAsInt][x][z] = plotLayerAsInt;

                        landscape._LandscapeData._LevelDesignSetLandscapeObjectMap[plotLayerAsInt][x][z] = landscapeRecord.LandscapeObjectMap[x, z];
                    }

                    if (landscapeRecord.TerrainMap[x, z] != 0)
                    {
                        landscape._LandscapeData._TerrainLayerMap[x][z] = landscapeRecord.TerrainMap[x, z];
                        landscape._LandscapeData._LevelDesignSetTerrainLayerMap[plotLayerAsInt][x][z] = landscapeRecord.TerrainMap[x, z];
                    }
                }
            }
        }
        #endregion
        #region ItemValidation

        public static void ValidateAllFloorAreaItems(LevelScenarioContext context)
        {
            ItemValidationManager validationManager = new ItemValidationManager
            {
                AllItemInstances = new List<GameItemInstance>()
            };

            // for each floor area, validate items
            foreach (RoomInstance roomInstance in context._loadedRoomInstances)
            {
                ValidateFloorAreaItems(validationManager, roomInstance.FloorAreaAssociatedWithThisRoom);
            }
        }

        public static void ValidateFloorAreaItems(ItemValidationManager validationManager, FloorAreaInstance floorArea)
        {
            // then validate our items
            for (int i = 0; i < floorArea.AllItemInstances.Count; i++)
            {
                GameItemInstance itemInstance = (GameItemInstance)floorArea.AllItemInstances[i];

                ItemValidationManager.AddRemoveItemTargetOutcome addRemoveItemTargetOutcome = MInventory.ItemAddRemoveOutcomeValueSwitch(validationManager, itemInstance, floorArea, itemInstance._InventoryIndexRelativeToParent);

                if (addRemoveItemTargetOutcome.ShouldRemove)
                {
                    // ALSO remove any outstanding Objectives and ObjectiveAwardMap instances from this item instance
                    if (CampusState.Get().ObjectiveManager.IsItemActiveAndTrackedForObjectives(itemInstance))
                    {
                        CampusState.Get().ObjectiveManager.RemoveItemFromObjectives(itemInstance);
                    }

                    ItemValidationManager.AddRemoveItemResultItemOutcomeRemove addRemoveItemResultItemOutcomeRemove = new ItemValidationManager.AddRemoveItemResultItemOutcomeRemove
                    {
                        GameItemInstance = (GameItemInstance)itemInstance
                    };

                    validationManager.AddRemoveItemResult(addRemoveItemTargetOutcome, addRemoveItemResultItemOutcomeRemove);
                }
            }
        }
        #endregion

        // Plot Record/Tile Data

        static void SetRoomPlotTileData(TileArray plotRoomRecordTiles, TileTypeArray plotRecordTileTypes, FloorAreaPlotInstance plot)
        {
            for (int x = 0; x < plotRoomRecordTiles.SizeX; x++)
            {
                for (int z = 0; z < plotRoomRecordTiles.SizeZ; z++)
                {
                    plot.GetPlotRecordTiles()[x, z] = plotRoomRecordTiles[x, z];
                }
            }
        }




        #region Staff Generation

        private void GenerateStaff(LevelScenarioContext context, StaffGenerationRecord staffGenerationRecord)
        {
            // Early out if there is nothing to do
            if (staffGenerationRecord == null || staffGenerationRecord.StaffRecords == null || staffGenerationRecord == null == false && (staffGenerationRecord.StaffRecords == null || staffGenerationRecord.StaffRecords.Count == 0))
                return;

            List<FloorAreaPlotInstance> plotsForStaffGeneration = GetPlotsForStaffGeneration(context);

            // Spawn staff in each plot for each StaffRecord
            foreach (FloorAreaPlotInstance plot in plotsForStaffGeneration)
            {
                Vector3 position = GetStaffGenerationPosition(plot);

                // Spawn each type of staff record in this plot
                foreach (StaffRecord staffRecord in staffGenerationRecord.StaffRecords)
                {
                    SpawnStaffAt(staffRecord, plot, position);
                }
            }
        }

        private List<FloorAreaPlotInstance> GetPlotsForStaffGeneration(LevelScenarioContext context)
        {
            HashSet<FloorAreaPlotInstance> plots = new HashSet<FloorAreaPlotInstance>();

            foreach (PlotRecord plotRecord in _levelRecord.PlotRecords)
            {
                // We only want to generate staff in plots that are marked for use in staff generation
                if (plotRecord.UseForStaffGeneration == true)
                {
                    // We will generate staff at the base layer, so just grab that plot
                    FloorAreaPlotInstance plot = CampusState.Get().GetFloorAreaPlotByPlotUniqueId(plotRecord.PlotUniqueId);

                    plots.Add(plot);

                    // Must also add the plots that were merged into this plot
                    foreach (FloorAreaPlotInstance mergedPlots in plot.MergedPlots)
                    {
                        // skip this plot if it's already in the set - it may have been merged with a plot not owned by this context
                        if (plots.Contains(mergedPlots))
                        {
                            continue;
                        }
#if UNITY_INCLUDE_TESTS
                        Debug.Log("GeneratedStaffPlots.Add(" +mergedPlots+ ")");
#endif
                        plots.Add(mergedPlots);
                    }
                }
            }

            return new List<FloorAreaPlotInstance>(plots);
        }

        private Vector3 GetStaffGenerationPosition(FloorAreaPlotInstance plot)
        {
            // NavMeshQueryFilter looks for sample positions within 0.5 metres of where we ask. Ideally, we return positions that translate to a centre tile, but we aren't guaranteed to
            // have a centre tile in a given plot
            float step = 0.5f;

            int xTilesHalved = plot._TileSize.x % 2;
            int zTilesHalved = plot._TileSize.z % 2;

            // Offset the position by -half of a tile and add the step if the given axis is odd in size, or half the step size if it is even
            float xOffset = (-0.5f * Campus.BlockWidth) + (xTilesHalved == 1 ? step : step / 2);
            float zOffset = (0.5f * Campus.BlockHeight) + (zTilesHalved == 1 ? -step : -step / 2);

            Vector3 position = plot.Position + plot.transform.right * xOffset + plot.transform.forward * zOffset;

            // Integrate the value of the plot world generation offset so this is consistent with the position of the plot
            position += CampusState.Get()._PlotInstantiationWorldOffset;

            return position;
        }

        private void SpawnStaffAt(StaffRecord staffRecord, FloorAreaPlotInstance plot, Vector3 position)
        {
            CampusState campusState = CampusState.Get();
            SpawnableCharacterReference spawnableCharacterReference = campusState.NewSpawnableCharacterReference();

            if (staffRecord.Rank > 0)
            {
                spawnableCharacterReference.SetDesiredRank(staffRecord.Rank);
                spawnableCharacterReference.SetSpawnRank();
            }
            if (staffRecord.QualificationLevels != null)
            {
                GameDebug.Assert(staffRecord.Qualifications != null);

                for (int i = 0; i < staffRecord.Qualifications.Count; ++i)
                {
                    spawnableCharacterReference.SetDesiredQualification(staffRecord.Qualifications[i], staffRecord.QualificationLevels[i]);
                }

                spawnableCharacterReference.SetSpawnQualifications();
            }

            spawnableCharacterReference.SetDesiredStaffDefinition(staffRecord.Definition);
            spawnableCharacterReference.SetSpawnFanStatus(true);
            spawnableCharacterReference.SetSpawnPosition(position);
            spawnableCharacterReference.SetDesiredRoomInstance(plot.GetFirstInstanceOfThisRoomType<OfficeLobbyFoyerRoom>());

            if (!campusState.SpawnCharacter(spawnableCharacterReference))
            {
                Debug.LogError("LevelScenarioV2.GenerateStaff - could not generate staff!");
            }
        }

        #endregion

        #region UpdateFormat

        bool CheckLevelRecordConversion(LevelScenarioContext context, LevelRecord record)
        {
            bool bIsLastVersion = false;

            while (record.Version < Versions.Max - 1 && !bIsLastVersion)
            {
                if (record.Version == Versions.InitialPlotLayerSupport && cAllowConversionTo_DefinitionIDUsage)
                {
                    LevelRecordConversion_DefinitionIDUsage(context, record);
                    record.Version = Versions.DefinitionIDUsage;
                }
                else if (record.Version == Versions.DefinitionIDUsage && cAllowConversionTo_RoomRecursionRemoval)
                {
                    LevelRecordConversion_RoomRecursionRemoval(context, record);
                    record.Version = Versions.RoomRecursionRemoval;
                }
                else if (record.Version == Versions.RoomRecursionRemoval && cAllowConversionTo_ClearNonBaseLayerLandscape)
                {
                    LevelRecordConversion_ClearNonBaseLayerLandscape(context, record);
                    record.Version = Versions.ClearNonBaseLayerLandscape;
                }
                else if (record.Version == Versions.ClearNonBaseLayerLandscape && cAllowConversionFromLevelScenario)
                {
                    bIsLastVersion = true;
                }
                else
                {
                    break;
                }
            }

            return true;
        }

        void LevelRecordConversion_DefinitionIDUsage(LevelScenarioContext context, LevelRecord record)
        {
            foreach (PlotRecord plotRecord in record.PlotRecords)
            {
                plotRecord.DefinitionID = plotRecord.Definition.ID;

                foreach (PlotLayerRecord plotLayerRecord in plotRecord.PlotLayerRecords)
                {
                    if (plotLayerRecord != null && plotLayerRecord.RoomRecordID != -1)
                    {
                        RoomRecord roomRecord = context.GetRoomRecordFromID(plotLayerRecord.RoomRecordID);
                        LevelRecordConversion_DefinitionIDUsage_RoomRecord(context, roomRecord);
                    }
                }
            }
        }

        void LevelRecordConversion_DefinitionIDUsage_RoomRecord(LevelScenarioContext context, RoomRecord roomRecord)
        {
            roomRecord.DefinitionID = roomRecord.Definition.ID;

            foreach (ItemRecord itemRecord in roomRecord.ItemRecords)
            {
                itemRecord.DefinitionID = itemRecord.Definition.Id;
            }

            foreach (int childRoomRecordID in roomRecord.ChildRoomRecordIDs)
            {
                RoomRecord childRoomRecord = context.GetRoomRecordFromID(childRoomRecordID);
                LevelRecordConversion_DefinitionIDUsage_RoomRecord(context, childRoomRecord);
            }
        }

        void LevelRecordConversion_RoomRecursionRemoval(LevelScenarioContext context, LevelRecord record)
        {
            // all plot records get their room records added...
            foreach (PlotRecord plotRecord in record.PlotRecords)
            {
                foreach (PlotLayerRecord plotLayerRecord in plotRecord.PlotLayerRecords)
                {
                    if (plotLayerRecord != null)
                    {
                        RoomRecord roomRecord = context.GetRoomRecordFromID(plotLayerRecord.RoomRecordID);
                        LevelRecordConversion_RoomRecursionRemoval_AddRoomRoomRecords(context, record, roomRecord);
                    }
                }
            }

            foreach (PlotRecord plotRecord in record.PlotRecords)
            {
                foreach (PlotLayerRecord plotLayerRecord in plotRecord.PlotLayerRecords)
                {
                    if (plotLayerRecord != null)
                    {
                        RoomRecord roomRecord = context.GetRoomRecordFromID(plotLayerRecord.RoomRecordID);
                        LevelRecordConversion_RoomRecursionRemoval_UpdatedRoomRecordIDs(context, roomRecord);
                    }
                }
            }
        }

        void LevelRecordConversion_RoomRecursionRemoval_AddRoomRoomRecords(LevelScenarioContext context, LevelRecord record, RoomRecord roomRecord)
        {
            // any child room records need to be "moved" relative to any parent floor
            foreach (int childRoomRecordID in roomRecord.ChildRoomRecordIDs)
            {
                RoomRecord childRoomRecord = context.GetRoomRecordFromID(childRoomRecordID);

                context._roomRecords.Add(childRoomRecord);

                LevelRecordConversion_RoomRecursionRemoval_AddRoomRoomRecords(context, record, childRoomRecord);
            }
        }

        void LevelRecordConversion_RoomRecursionRemoval_UpdatedRoomRecordIDs(LevelScenarioContext context, RoomRecord roomRecord)
        {
            roomRecord.ChildRoomRecordIDs = new List<int>();

            // any child room records need to be "moved" relative to any parent floor
            foreach (int childRoomRecordID in roomRecord.ChildRoomRecordIDs)
            {
                RoomRecord childRoomRecord = context.GetRoomRecordFromID(childRoomRecordID);

                roomRecord.ChildRoomRecordIDs.Add(context.GetIDFromRoomRecord(childRoomRecord));

                LevelRecordConversion_RoomRecursionRemoval_UpdatedRoomRecordIDs(context, childRoomRecord);
            }
        }

        void LevelRecordConversion_ClearNonBaseLayerLandscape(LevelScenarioContext context, LevelRecord record)
        {
            foreach (PlotRecord plotRecord in record.PlotRecords)
            {
                foreach (PlotLayerRecord plotLayerRecord in plotRecord.PlotLayerRecords)
                {
                    if (plotLayerRecord != null && plotLayerRecord.Equals(plotRecord.PlotLayerRecords[(int)EPlotLayer.Base]) == false)
                    {
                        if (plotLayerRecord.RoomRecordID != -1)
                        {
                            RoomRecord roomRecord = context.GetRoomRecordFromID(plotLayerRecord.RoomRecordID);
                            roomRecord.ItemRecords.Clear();
                        }

                        if (plotLayerRecord.LandscapeRecord != null)
                        {
                            plotLayerRecord.LandscapeRecord.AttributeMap.ResetAll(LandscapeCellAttributeMap.Attributes.None);
                            plotLayerRecord.LandscapeRecord.LandscapeObjectMap.ResetAll(MLandscaping.Default);
                            plotLayerRecord.LandscapeRecord.TerrainMap.ResetAll(MLandscaping.Default);
                        }
                    }
                }
            }
        }
        #endregion


        #region Student Populator
        /// <summary>
        /// Find the first instance of a Student with a matching name (ignoring spaces and capitalisation).
        /// If one doesn't exist, create one and return.
        /// </summary>
        /// <param name="firstName">The first name the student must have</param>
        /// <param name="lastName">The last name the student must have</param>
        /// <returns>
        /// Student with a matching first and last name.
        /// </returns>
        public StudentRecord FindPredeterminedStudent(string firstName, string lastName)
        {
            StudentRecord record = null;
            string stringWithoutSpaces;
            string undergrad;

            // If the last name is fed in as "Undergrad Upgrade" then we want to use the first letter of the first name
            if (lastName.Trim().ToLower() == "undergrad upgrade")
            {
                if (firstName.Trim().Length > 0)
                {
                    undergrad = char.ToUpper(firstName.Trim().ToLower()[0]) + ". Upgrade";
                }
                else
                {
                    undergrad = "Anon Upgrade";
                }
            }
            else
            {
                undergrad = "Undergrad Upgrade";
            }

            if (_levelRecord.StudentRecords != null)
            {
                foreach (var student in _levelRecord.StudentRecords)
                {
                    // Concatenate first and last name, and prepare it to be compared.
                    stringWithoutSpaces = student.FirstName.Key + student.LastName.Key;
                    stringWithoutSpaces = stringWithoutSpaces.Trim().ToLower().Replace(" ", "");

                    string firstLastName = firstName + lastName;
                    string firstLastNameWithoutSpaces = firstLastName.ToLower().Replace(" ", "");

                    // Return matching student
                    if (firstLastNameWithoutSpaces.CompareTo(stringWithoutSpaces) == 0 ||
                        lastName == undergrad && (student.LastName.Key.CompareTo("Undergrad Upgrade") == 0) ||
                        (lastName == "First Names" && student.FirstName.Key.CompareTo(firstLastNameWithoutSpaces) == 0))
                    {
                        record = student;
                        break;
                    }
                }
            }

            if (record == null)
            {
                // make a new student
                record = new StudentRecord();

                record.FirstName = new LocalisedString();
                record.LastName = new LocalisedString();

                record.FirstName.Key = firstName;
                record.LastName.Key = (lastName == "Undergrad Upgrade") ? undergrad : lastName;
            }

            return record;
        }
        #endregion

        #region Reset level
        /// <summary>
        /// Resets the level scenario to its initial state, default values, no checks is data exists or not
        /// </summary>
        public void ResetScenario()
        {
            // Reset campus
            _levelRecord.ScenarioName = "";

            _levelRecord.AmbienceMap = null;

            _levelRecord.PlotRecords = null;
            _levelRecord.RoomRecords = null;
            _levelRecord.NonAreaItemRecords = null;

            _levelRecord.NavPlotWaypointRecords = null;

            _levelRecord.StaffGenerationRecord = null;

            _levelRecord.StudentRecords = null;

            _levelRecord.AllowPlotBuildDurationScaling = true;
            _levelRecord.MinimumHeightForCameraFocus = 25;
        }
        #endregion

        public void EditorSaveScenario()
        {
            CampusState campusState = CampusState.Get();

            _levelRecord.UpdateVersion();
            _levelRecord.UpdateScenarioName(this);
            _levelRecord.RoomRecords = new List<RoomRecord>();
            _levelRecord.NonAreaItemRecords = new List<ItemRecord>();
            _levelRecord.NavPlotWaypointRecords = new List<NavPlotWaypointRecord>();

            LevelScenarioContext context;

            CreateContextForSaving(out context, _levelRecord.ScenarioName);
            context._roomRecords = _levelRecord.RoomRecords;

            _levelRecord.PlotRecords = campusState.GetFloorAreaPlotInstances().ConvertAll(plot => CreatePlotRecord(context, plot));

            _levelRecord.StudentRecords = campusState.Students;

            _levelRecord.AmbienceMap = new AmbienceCellsArray(campusState.AmbienceGridData);

            _levelRecord.AllowPlotBuildDurationScaling = campusState.allowPlotBuildDurationScaling;

            // put any plot geometry and tiles together per-plot
            foreach (FloorAreaPlotInstance plot in campusState.GetFloorAreaPlotInstances())
            {
                // update the item validation
                TFloorAreaLevelEditor.ApplyPlotLandscaping(plot);
                TFloorAreaLevelEditor.RunValidateItems(plot);
            }

            // gather all room records and child room records
            foreach (PlotRecord plotRecord in _levelRecord.PlotRecords)
            {
                FloorAreaPlotInstance plot = campusState.GetFloorAreaPlotByPlotUniqueId(plotRecord.PlotUniqueId);

                // create any plot layer room or items
                for (int plotLayerIndex = 0; plotLayerIndex < MTiles.cPlotLayerCount; plotLayerIndex++)
                {
                    FloorAreaInstance plotLayer = plot.FloorAreasForThisPlot[plotLayerIndex];

                    if (plotLayer != null)
                    {
                        // find the plot layer instance...
                        LevelEditorPlotLayer plotLayerInstance = CampusState.Get().FindLevelEditorPlotLayerForPlotUniqueID(plotRecord.PlotUniqueId, (EPlotLayer)plotLayerIndex);

                        GameDebug.Assert(plotLayerInstance != null, "Could not find PlotLayer for " + plotRecord.Definition.name);

                        // create plot layer record...
                        plotRecord.PlotLayerRecords[plotLayerIndex] = new PlotLayerRecord();

                        CreatePlotLayerRecord(context, plot, plotLayerInstance, (EPlotLayer)plotLayerIndex, ref plotRecord.PlotLayerRecords[plotLayerIndex]);
                    }
                }
            }
        }

        public void EditorApplyToLevel()
        {
            // done from within the editor not the game...

            CampusState campusState = CampusState.Get();

            campusState.DestroyFloorAreaExceptDefaultLand();

            LevelScenarioContext context = new LevelScenarioContext();

            context._gameItemDefinitionDatabase = CampusState.Get().GetDefinitionDatabase();
            context._levelLandscapeConfig = CampusState.Get().Landscaping;
            context._scenarioName = null;
            context._loadedRoomInstances = new List<RoomInstance>();
            context._roomRecords = _levelRecord.RoomRecords;
            context._spawnedItemInstances = new List<GameItemInstance>();

            // apply things to the level
            foreach (PlotRecord plotRecord in _levelRecord.PlotRecords)
            {
                FloorAreaPlotInstance plot = RuntimeInstantiatePlot(context, plotRecord, plotRecord.Bounds);

                FloorAreaPlotInstance.DeserializePlotIDAndName(plotRecord.PersistentName, out int persistentSavedSegment, out string persistentName);

                PhotonMetrics.EventStart("LevelScenarioV1_EditorApplyToLevel_ApplyPlotRecord_" + plot.PlotUniqueId + "_" + persistentSavedSegment + "_" + persistentName + "");

                for (int plotLayerIndex = 0; plotLayerIndex < MTiles.cPlotLayerCount; plotLayerIndex++)
                {
                    PlotLayerRecord plotLayerRecord = plotRecord.PlotLayerRecords[plotLayerIndex];

                    // the layer content is set up even when the layer record is empty
                    SetupPlotPostInstantiateLayerContent(context, plot, plotRecord);

                    RuntimeInstantiatePlotLayerContent(context, plot, (EPlotLayer)plotLayerIndex, plotLayerRecord);
                }

                if (PhotonMetrics.EnablePhotonMetrics) PhotonMetrics.EventEnd("LevelScenarioV1_EditorApplyToLevel_ApplyPlotRecord_" + plot.PlotUniqueId + "_" + persistentSavedSegment + "_" + persistentName);
            }

            ValidateAllFloorAreaItems(context);
        }

        public static bool IsItemScenarioSaveable(GameItemInstance item)
        {
            return item.GetDefinition().SaveData;
        }

        static void UpdateRoomRecords(LevelScenarioContext context, List<RoomRecord> roomRecords)
        {
            CampusState campusState = CampusState.Get();

            foreach (RoomRecord roomRecord in roomRecords)
            {
                foreach (ItemRecord itemRecord in roomRecord.ItemRecords)
                {
                    if (itemRecord.Definition == null)
                    {
                        continue;
                    }

                    // special case for landscaping
                    if (itemRecord.Definition is LandscapeGameItemDefinition)
                    {
                        LandscapeGameItemDefinition landscapePlotEventDefinition = (LandscapeGameItemDefinition)itemRecord.Definition;

                        // add the landscape terrain states to the campus state
                        foreach (LandscapingConfig.TerrainState terrainState in landscapePlotEventDefinition.TerrainStates)
                        {
                            if (terrainState == LandscapingConfig.TerrainState.None)
                            {
                                continue;
                            }

                            campusState.ModifyTerrainState(terrainState, true);
                        }
                    }
                    else if (itemRecord.Definition is ItemDefinition)
                    {
                        // regular items need no campus state changes
                    }
                    else
                    {
                        GameDebug.Assert(false, "Unhandled Item Definition!");
                    }
                }
            }
        }

        static PlotRecord CreatePlotRecord(LevelScenarioContext context, FloorAreaPlotInstance plot)
        {
            PlotRecord plotRecord = new PlotRecord();

            plotRecord.PlotUniqueId = plot.PlotUniqueId;
            plotRecord.PlotEditorName = plot.name; // only for debugging
            plotRecord.UsePlotDisplayName = plot.UsePlotDisplayName;
            plotRecord.DisplayName = plot.DisplayName;
            plotRecord.LocBuyPlotTooltip = plot.LocBuyPlotTooltip;
            plotRecord.InitiallyBuilt = plot.InitiallyBuilt;
            plotRecord.Locked = plot.IsLocked();
            plotRecord.PersistentName = plot.PersistentName;

            plotRecord.Definition = (RoomDefinition)plot.RoomDefinition;
            plotRecord.DefinitionID = plot.RoomDefinition.ID;

            plotRecord.BuildUsesScaffolding = plot.BuildUsesScaffolding;
            plotRecord.BuildCost = plot.GetBuildCost();
            plotRecord.BuildCostBuiltup = plot.BuildCostBuiltup;
            plotRecord.BuildDurationDays = plot.GetBuildDurationDays();
            plotRecord.AdditionalStudents = plot.GetAdditionalStudents();

            if (plot.GetObjectiveFloorPlotBuilt() != null)
            {
                plotRecord.ObjectiveBuiltDefinition = plot.GetObjectiveFloorPlotBuilt().Definition;
            }

            // First exclude the extended class PlotEventObjectiveDefinition
            if (plot.GetObjectivePlotBuild() != null && !(plot.GetObjectivePlotBuild().Definition is PlotEventObjectiveDefinition))
            {
                plotRecord.ObjectiveDefinition = plot.GetObjectivePlotBuild().Definition;
            }

            plotRecord.IconOverride = null;

            plotRecord.IgnoreForCameraBounds = plot.IgnoreForCameraBounds;

            plotRecord.Bounds = plot.LocalBounds;

            plotRecord.NoNavigation = plot.NoNavigation;
            plotRecord.NoLandscapeNavAreas = plot.NoLandscapeNavAreas;
            plotRecord.AllowPostBuildMerge = plot.AllowPostBuildMerge;
            plotRecord.AllowWeeds = plot.AllowWeeds;
            plotRecord.PreventPlayerLandscaping = plot.PreventPlayerLandscaping;

            plotRecord.HasEdgeMesh = plot.HasEdgeMesh;

            // array of plot layer records
            plotRecord.PlotLayerRecords = new PlotLayerRecord[MTiles.cPlotLayerCount];

            // plot activation item records
            List<PlotActivationItemRecord> plotActivationItemRecords = new List<PlotActivationItemRecord>();

            List<GameItemInstance> itemList = plot.AllItemInstances.FindAll(i => true);

            if (itemList.Count != 0)
            {
                foreach (GameItemInstance item in itemList)
                {
                    PlotActivationItemRecord plotActivationItemRecord = new PlotActivationItemRecord();

                    // Backup current world position
                    Vector3 position = item.GameObject.transform.position;

                    // This method retrieves the world position of the item
                    plotActivationItemRecord.WorldPosition = item._BaseItem.ItemFirstPosition;

                    // Restore world position of item
                    item.GameObject.transform.position = position;

                    plotActivationItemRecord.DefinitionID = item.GetDefinition().Id;

                    plotActivationItemRecords.Add(plotActivationItemRecord);
                }
            }

            plotRecord.PlotActivationItemRecords = plotActivationItemRecords;

            // tile data
            plotRecord.TileTypes = new TileTypeArray(plot.GetPlotRecordTileTypes());

            // must save which other plots to build
            int backupSize = plot._maxPlotMergeCount; // this can have a dynamic size in game world, so don't use a constant size
            int actualSize = 0;

            plotRecord.OtherUniquePlotIDsToBuild = new int[backupSize];

            for (int i = 0; i < backupSize; i++)
            {
                if (plot.OtherUniquePlotIDsToBuild[i] != -1)
                {
                    plotRecord.OtherUniquePlotIDsToBuild[actualSize] = plot.OtherUniquePlotIDsToBuild[i];

                    actualSize++;
                }
            }

            int[] newArray = new int[actualSize];

            for (int i = 0; i < newArray.Length; i++)
            {
                newArray[i] = plotRecord.OtherUniquePlotIDsToBuild[i];
            }

            plotRecord.OtherUniquePlotIDsToBuild = newArray;

            // Set to render overlays
            if (plot.PlotState != EPlotState.Built)
            {
                plot.RenderOverlays = true;

                if (plot.PlotState == EPlotState.ConstructionUnderway)
                {
                    plot.PlotState = EPlotState.ConstructionPlanned;
                }
            }

            return plotRecord;
        }

        public static PlotLayerRecord CreatePlotLayerRecord(LevelScenarioContext context, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            GameDebug.Assert(plot.FloorAreasForThisPlot[(int)plotLayer] != null);

            PlotLayerRecord plotLayerRecord = new PlotLayerRecord();

            CreatePlotLayerRecord(context, plot, null, plotLayer, ref plotLayerRecord);

            return plotLayerRecord;
        }

        /// <summary>
        /// Create a PlotLayerRecord, for internal use / advanced external use
        /// </summary>
        /// <param name="context">Create context</param>
        /// <param name="plot">The FloorAreaPlotInstance for which the record is being created. We need this for things like landscaping which won't always record pointers to the correct owning plot</param>
        /// <param name="plotLayerInstance">The LevelEditorPlotLayer template, which also gives the plot layer.</param>
        /// <returns></returns>
        public static LevelScenarioV2.PlotLayerRecord CreatePlotLayerRecord(LevelScenarioContext context, FloorAreaPlotInstance plot, LevelEditorPlotLayer plotLayerInstance)
        {
            int plotLayer = (int)plotLayerInstance.PlotLayerType;

            GameDebug.Assert(plot.FloorAreasForThisPlot[plotLayer] != null);

            PlotLayerRecord plotLayerRecord;

            if (plot != null)
            {
                plotLayerRecord = plot.PlotRecord.PlotLayerRecords[plotLayer];
                GameDebug.Assert(plotLayerRecord == null, "expected null plot layer record"); // will be null for use from level editor...
            }
            else
            {
                plotLayerRecord = new PlotLayerRecord();
            }

            CreatePlotLayerRecord(context, plot, plotLayerInstance, plotLayerInstance.PlotLayerType, ref plotLayerRecord);

            return plotLayerRecord;
        }

        static RoomRecord CreatePlotRoomRecord(LevelScenarioContext context, FloorAreaPlotInstance plot, LevelEditorPlotLayer plotLayerInstance, EPlotLayer plotLayer)
        {
            RoomRecord roomRecord = CreateRoomRecordGeneral(context, plotLayerInstance.FloorAreaInstance, plot.GetPlotRecordTiles(), plotLayerInstance.Items, plotLayerInstance.ChildSubFloorAreas);

            // if the plot has an override for floor and/or wall visuals, record those here...
            roomRecord.VisualOverrideIDFloor = plot._VisualOverrideIDFloor;
            roomRecord.VisualOverrideIDWall = plot._VisualOverrideIDWall;

            roomRecord.PlotLayer = plotLayer;

            return roomRecord;
        }

        static RoomRecord CreateRoomRecord(LevelScenarioContext context, FloorAreaInstance floorArea)
        {
            return CreateRoomRecordGeneral(context, floorArea, floorArea.GetRoomTiles(), floorArea._ItemInstances, floorArea._ChildSubFloorAreas);
        }

        static RoomRecord CreateRoomRecordGeneral(LevelScenarioContext context, FloorAreaInstance floorArea, GridArray<bool> tiles, List<GameItemInstance> items, List<FloorAreaInstance> childFloorAreas)
        {
            RoomRecord record = new RoomRecord();

            record.PlotLayer = floorArea.PlotLayer;

            // store the unique id of the room so we can restore it all later in the right order
            record.UniqueID = context._roomRecords.Count;

            record.DefinitionID = floorArea.RoomDefinition.ID;
            record.WorldPosition = floorArea.Position;

            record.Anchor = floorArea.Anchor;

            record.Tiles = new TileArray(tiles);

            record.ItemRecords = new List<ItemRecord>();

            // create item records
            if (items != null)
            {
                foreach (GameItemInstance item in items)
                {
                    GameItemDefinition definition = item.GetDefinition();

                    if (definition == null)
                    {
                        Debug.LogError("CreateRoomRecordGeneral: Null Definition!");

                        continue;
                    }

                    ItemRecord itemRecord = CreateItemRecord<ItemRecord>(context, item);

                    itemRecord.ItemFlags |= TInventory.GetItemFlags(MInventory.ItemFlags.IsOfficeItem);

                    if (item.HasCustomisation() == true)
                    {
                        itemRecord.ItemFlags |= TInventory.GetItemFlags(MInventory.ItemFlags.HasCustomisations);
                        itemRecord.CustomisationSwatchIndex = item.CustomisationSwatchIndex;
                    }

                    itemRecord.DefinitionID = definition.Id;

                    itemRecord.PlotLayer = item.PlotLayerCreatedIn;

                    itemRecord.LocalPosition = item.GameObjectTransform.localPosition;
                    itemRecord.LocalPosition2 = item._TargetPosition2;

                    itemRecord.LocalRotation = item.LocalRotation;

                    if (TInventory.HasFlag(itemRecord.ItemFlags, MInventory.ItemFlags.SubRoomReceiver))
                    {
                        // another floor area is a child of this floor area - a room parented to a subRoomReceiver
                        CreateRoomRecordGeneral(context, item._LinkedUnattachedSubroomTemporary, item._LinkedUnattachedSubroomTemporary.GetRoomTiles(), item._LinkedUnattachedSubroomTemporary._ItemInstances, new List<FloorAreaInstance>());
                    }

                    // populate the itemRecord with our common data...
                    itemRecord.GeneralParamInt1 = item._GeneralParamsInt[0];

                    record.ItemRecords.Add(itemRecord);
                }
            }
            

            record.ChildRoomRecordIDs = new List<int>();

            // create any child room records
            if (childFloorAreas != null)
            {
                foreach (FloorAreaInstance childFloorArea in childFloorAreas)
                {
                    RoomRecord childRoomRecord = CreateRoomRecord(context, childFloorArea);

                    context._roomRecords.Add(childRoomRecord);

                    // record the next ID...
                    record.ChildRoomRecordIDs.Add(context.GetIDFromRoomRecord(childRoomRecord));
                }
            }

            return record;
        }

        static T CreateItemRecord<T>(LevelScenarioContext context, GameItemInstance item) where T : LevelScenarioV2.ItemRecord, new()
        {
            T record = new T();

            return record;
        }

        static LandscapeRecord CreateLandscapeRecord(LevelScenarioContext context, Landscape landscape)
        {
            EPlotLayer plotLayer = landscape.PlotLayer;

            Record landscapeRecord = landscape.GetLandscapeRecord(default);

            LandscapeRecord record = new LandscapeRecord();

            record.TerrainMap = new TerrainIntArray(landscapeRecord.LayerRecords.Layers[6].Values);
            record.AttributeMap = new TerrainAttributeArray(landscapeRecord.LayerRecords.Layers[4].Values);
            record.LandscapeObjectMap = new TerrainIntArray(landscapeRecord.LayerRecords.Layers[5].Values);

            // store the data layer as part of the record...
            record.TerrainMap.ResetAll(MLandscaping.Default);
            record.LandscapeObjectMap.ResetAll(MLandscaping.Default);

            LayerRecords landscapeLayerRecords = LayerRecords.FromRecord(landscapeRecord);

            int laandscapeFilteredObject;
            int laandscapeFilteredTerrain;

            // get filtered layers for the desired layer...
            MLandscaping.FilteredLayerData(plotLayer, landscapeLayerRecords.Layers[(int)ERecordIndice.MidFloorsAndObjects].Values, landscapeLayerRecords.Layers[(int)ERecordIndice.Object].Values, landscapeLayerRecords.Layers[(int)ERecordIndice.Terrain].Values, out laandscapeFilteredObject, out laandscapeFilteredTerrain);

            // only fill "this" level's layers...
            for (int x = 0; x < landscapeLayerRecords.Layers[(int)ERecordIndice.Terrain].Values.Length; x++)
            {
                for (int z = 0; z < landscapeLayerRecords.Layers[(int)ERecordIndice.Terrain].Values.Length; z++)
                {
                    record.TerrainMap[x, z] = laandscapeFilteredTerrain;
                }
            }

            // only fill "this" level's layers...
            for (int x = 0; x < landscapeLayerRecords.Layers[(int)ERecordIndice.MidFloorsAndObjects].Values.Length; x++)
            {
                for (int z = 0; z < landscapeLayerRecords.Layers[(int)ERecordIndice.Object].Values.Length; z++)
                {
                    record.LandscapeObjectMap[x, z] = laandscapeFilteredObject;
                }
            }

            return record;
        }

        static void CheckReparentOwnedFloorAreas(bool bReparentingReqd, List<FloorAreaInstance> floorAreas, FloorAreaInstance newParentFloorArea)
        {
            // reparent any room exports...
            if (bReparentingReqd)
            {
                // nothing to reparent
                if (floorAreas == null)
                {
                    return;
                }

                foreach (FloorAreaInstance floorArea in floorAreas)
                {
                    int parentIndex = floorArea._Parent == null ? -1 : floorArea._Parent.GetIndexOfChild(floorArea);

                    floorArea.Reparent(newParentFloorArea);
                    CheckReparentOwnedFloorAreas(bReparentingReqd, floorArea._ChildSubFloorAreas, floorArea);

                    floorArea._Parent.MoveAtChildToIndex(parentIndex, floorArea);
                }
            }
        }

        // FOR DEBUGGING/DLC USE
        /// <summary>
        /// Debugs save items. See calling code for more info.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="roomRecordFlat">Room record the items are added to.</param>
        /// <param name="items">Items.</param>
        public static void DebugSaveItems(LevelScenarioContext context, RoomRecordFlat roomRecordFlat, List<GameItemInstance> items)
        {
            // converts DLC campus decor to a level scenario
            if (items != null)
            {
                foreach (GameItemInstance itemInstance in items)
                {
                    GameItemDefinition definition = itemInstance.GetDefinition();

                    ItemRecord record = CreateItemRecord<ItemRecord>(context, itemInstance);

                    if (TInventory.HasFlag(record.ItemFlags, MInventory.ItemFlags.SubRoomReceiver))
                    {
                        // another floor area is a child of this floor area - a room parented to a subRoomReceiver
                        CreateRoomRecordGeneral(context, itemInstance._LinkedUnattachedSubroomTemporary, itemInstance._LinkedUnattachedSubroomTemporary.GetRoomTiles(), itemInstance._LinkedUnattachedSubroomTemporary._ItemInstances, new List<FloorAreaInstance>());
                    }

                    record.DefinitionID = definition.Id;
                    record.LocalPosition = itemInstance.GameObjectTransform.position;

                    record.PlotLayer = roomRecordFlat.PlotLayer;

                    roomRecordFlat.ItemRecords.Add(record);
                }
            }
        }

        /// <summary>
        /// FOR DEBUGGING/DLC USE
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="roomRecordFlat">Room record the landscape is stored in.</param>
        /// <param name="landscape">Landscape.</param>
        public static void DebugSaveLandscape(LevelScenarioContext context, RoomRecordFlat roomRecordFlat, Landscape landscape)
        {
            roomRecordFlat.LandscapeRecord = CreateLandscapeRecord(context, landscape);
        }

        /// <summary>
        /// For DLC support. Create the context for loading from this scenario's room records
        /// </summary>
        /// <param name="context">Context.</param>
        /// <returns>Returns true once the context is created.</returns>
        public bool DebugCreateContextForLoading(out LevelScenarioContext context)
        {
            DefinitionsDatabase definitionsDatabase = CampusState.Get().GetDefinitionDatabase();

            List<RoomRecord> _roomRecords = _levelRecord.RoomRecords;

            return CreateContext(out context, null, definitionsDatabase, _roomRecords, true);
        }

        public void DebugApplyPlotDataToLevel(LevelScenarioContext context, List<RoomRecordFlat> roomRecords)
        {
            // apply things to the level...
            foreach (RoomRecordFlat roomRecordFlat in roomRecords)
            {
                FloorAreaInstance plotInstance = RuntimeInstantiatePlotFromPlotRecordFlat(context, roomRecordFlat);

                ApplyPlotRoomRecordItemsAndLandscaping(context, plotInstance, roomRecordFlat);

                if (roomRecordFlat != null)
                {
                    // validate items...
                    ValidateAllFloorAreaItems(context);
                }
            }
        }

        public static void DebugFinalisePlots(LevelScenarioContext context)
        {
            CampusState campusState = CampusState.Get();

            // validate plot layers...
            foreach (FloorAreaInstance floorAreaInstance in campusState.FloorAreasInstances)
            {
                if (floorAreaInstance is FloorAreaPlotInstance)
                {
                    floorAreaInstance.ValidateFloor();
                }
            }

            // prepare tile data...
            ArcFloorAreaPlan campusFloorAreaPlan = ((FloorAreaInstance)campusState._RootDefaultLand).FloorAreaPlan;

            Debug.Log("CheckPerimeterWalls");
            campusFloorAreaPlan.CheckPerimeterWalls();

            Debug.Log("Updating parameters - " + campusState.FloorAreasInstances.Count);
            foreach (FloorAreaInstance floor in campusState.FloorAreasInstances)
            {
                if (floor is not FloorAreaPlotInstance)
                {
                    continue;
                }

                Debug.Log("Floor " + floor.PlotUniqueId);

                floor.UpdateExpandable();
                floor.ExpandedRectangleCalculate();
                floor.ExpandedRectangleExpand();
                floor.RecalculatePlotRoutableTilesCount();
            }
        }

        public static void DebugBuildRoom(LevelScenarioContext context, RoomRecordFlat roomRecordFlat)
        {
            // find our plot...
            FloorAreaInstance plotInstance = CampusState.Get().GetFloorAreaForScenarioIndex(roomRecordFlat.OriginalScenarioPlotRecordID);

            plotInstance.SetIndexOfPlotRecordInLevelScenario(0);

            ApplyPlotRoomRecordItemsAndLandscaping(context, plotInstance, roomRecordFlat);
        }

        static void EditorInstantiateItems(LevelScenarioContext context, List<ItemRecord> itemRecords, FloorAreaInstance floorArea, ESpawnSpace spawnSpace)
        {
            // iterate through the item records, and spawn any instances
            foreach (ItemRecord itemRecord in itemRecords)
            {
                GameItemInstance item = ((itemRecord is PlotActivationItemRecord) ? EditorInstantiatePlotActivationItem(context, itemRecord, floorArea, spawnSpace, 0) : EditorInstantiateItem(context, itemRecord, floorArea, spawnSpace));

                // ensure the item will save
                if (item != null && context._spawnedItemInstances != null)
                {
                    context._spawnedItemInstances.Add(item);
                }
            }
        }

        static void EditorInstantiateNavPlotWaypoints(LevelScenarioContext context, List<NavPlotWaypointRecord> itemRecords, FloorAreaInstance floorArea, ESpawnSpace spawnSpace)
        {
            foreach (ItemRecord itemRecord in itemRecords)
            {
                GameItemInstance item = EditorInstantiateItem(context, itemRecord, floorArea, spawnSpace);

                // ensure the item will save
                if (item != null && context._spawnedItemInstances != null)
                {
                    context._spawnedItemInstances.Add(item);
                }
            }
        }

        static GameItemInstance EditorInstantiateItem(LevelScenarioContext context, ItemRecord itemRecord, FloorAreaInstance floorArea, ESpawnSpace spawnSpace)
        {
            GameDebug.Assert(floorArea != null, "RuntimeInstantiateItem: No floorArea specified for item " + itemRecord.Definition);

            GameItemInstance gameItemInstance = SpawnGameItemGeneral(context, itemRecord.Definition, floorArea.PlotLayer, itemRecord.ItemFlags, itemRecord.LocalPosition, itemRecord.LocalPosition2, itemRecord.LocalRotation, floorArea, spawnSpace, itemRecord.CustomisationSwatchIndex, itemRecord.GeneralParamInt1);
            GameDebug.Assert(gameItemInstance != null);

            return gameItemInstance;
        }

        static void EditorInstantiatePlotLayerItems(LevelScenarioContext context, List<ItemRecord> itemRecords, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            foreach (ItemRecord itemRecord in itemRecords)
            {
                GameItemInstance item = ((itemRecord is PlotActivationItemRecord) ? EditorInstantiatePlotActivationItem(context, itemRecord, plot.FloorAreasForThisPlot[(int)plotLayer], ESpawnSpace.Local, 0)
                    : EditorInstantiateItem(context, itemRecord, plot.FloorAreasForThisPlot[(int)plotLayer], ESpawnSpace.Local));

                // ensure the item will save
                if (item != null && context._spawnedItemInstances != null)
                {
                    context._spawnedItemInstances.Add(item);
                }
            }
        }

        public static void EditorInstantiatePlotLayerContent(LevelScenarioContext context, FloorAreaPlotInstance plot, EPlotLayer plotLayer, PlotLayerRecord plotLayerRecord, bool bInstantiateLandscapeItems = true)
        {
            GameDebug.Assert(plot != null);

            // here we check to see whether the record is room or items only...
            if (plotLayerRecord.RoomRecordID != -1)
            {
                EditorInstantiatePlotLayerRoom(context, context._roomRecords[plotLayerRecord.RoomRecordID], plot, plotLayer);
            }

            // a landscape record decides whether landscape items are generated
            if (bInstantiateLandscapeItems && plotLayerRecord.LandscapeRecord != null)
            {
                EditorInstantiatePlotLayerLandscapeItems(context, plotLayerRecord.LandscapeRecord, plot, plotLayer);

                // set up old level editor handles after loading
                LevelEditorManager levelEditorManager = LevelEditorManager.Get();

                Game game = Game.Instance;

                // only for the editor - ensure base layer handles are set up correctly
                if (plotLayer == EPlotLayer.Base && !game.IsGameWorldMode())
                {
                    levelEditorManager.CreateOldLevelEditorHandles(plot);
                }
            }
        }

        static void EditorInstantiatePlotLayerRoom(LevelScenarioContext context, RoomRecord roomRecord, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            // VALIDATION
            if (roomRecord == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - EditorInstantiatePlotLayerRoom: Invalid room record!");
                return;
            }

            if (roomRecord.Definition == null)
            {
                context._numMissingRoomDefinitionErrors++;
                // in the level editor the room is still added onto the plot, even without its definition (e.g. missing DLC)
                Debug.LogWarning("LevelScenarioV2 - EditorInstantiatePlotLayerRoom: Invalid room definition!");
            }

            // create the specified plot room on the plot floor area
            FloorAreaInstance floor = RuntimeInstantiateRoomGeneral(context, roomRecord.Definition, plot.PlotUniqueId, plotLayer, roomRecord.Anchor, roomRecord.Tiles, plot, roomRecord.VisualOverrideIDFloor, roomRecord.VisualOverrideIDWall);

            if (floor == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - EditorInstantiatePlotLayerRoom: Failed to instantiate floor!");
                return;
            }
        }

        static void EditorInstantiateRoom(LevelScenarioContext context, RoomRecord roomRecord, FloorAreaInstance parentFloorArea)
        {
            // VALIDATION
            if (roomRecord == null)
            {
                context._numGeneralErrors++;
                Debug.LogError("LevelScenarioV2 - RuntimeInstantiateRoom: Invalid room record!");
                return;
            }

            if (roomRecord.Definition == null)
            {
                context._numMissingRoomDefinitionErrors++;
                // logged as a warning: with DLC, some scenarios may never be unlocked
                Debug.LogWarning("LevelScenarioV2 - RuntimeInstantiateRoom: Invalid room definition!");
                return;
            }

            // create the specified floor area on the specified parent floor area
            FloorAreaInstance floor = RuntimeInstantiateRoomGeneral(context, roomRecord.Definition, parentFloorArea.PlotUniqueId, roomRecord.PlotLayer, roomRecord.Anchor, roomRecord.Tiles, parentFloorArea, roomRecord.VisualOverrideIDFloor, roomRecord.VisualOverrideIDWall);
            GameDebug.Assert(floor != null);

            // do postinstantiate setup
            floor.ApplyParentRoomRecordTilesToRoomRecordTiles();

            // DLC floor apply
            if (parentFloorArea.GetRoomX().RequiredRoomsLevelDefinitionInclusionFilename != null)
            {
                floor.AnchoredAdditiveRoomXRequiredDataLoad();
            }
        }

        static void EditorInstantiatePlotLayerLandscapeItems(LevelScenarioContext context, LandscapeRecord landscapeRecord, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            // the plot carries the landscape for its layers
            Landscape landscape = plot.GetLandscapeConfigForCurrentLayer().Landscape;

            EditorInstantiateLandscapeItems(context, landscapeRecord, landscape, plot, plotLayer);
        }

        static void EditorInstantiateLandscapeItems(LevelScenarioContext context, LandscapeRecord landscapeRecord, Landscape landscape, FloorAreaPlotInstance plot, EPlotLayer plotLayer)
        {
            // clear the placed landscape objects, keeping the save data
            landscape.RemoveLandscapeObjectsFromTileData(false);

            // write the recorded maps into the landscape
            ApplyLandscapeMapData(landscape, landscapeRecord);

            // make sure the landscape gets saved
            landscape._NeedsToSave = true;
        }
    }
}
