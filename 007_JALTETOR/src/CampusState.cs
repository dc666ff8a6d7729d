using System.Collections.Generic;
using JALTETOR.Save;

namespace JALTETOR
{
    /// <summary>
    /// The state of the campus being played: its floor areas, rooms and characters, and the
    /// definitions database it was built from.
    /// </summary>
    public partial class CampusState
    {
        /// <summary>
        /// The one campus being played, shared through Get and Set. It is null until Set is called.
        /// </summary>
        private static CampusState _instance;

        private DefinitionsDatabase _definitionsDatabase;

        public CampusStateAssets CampusStateAssets { get; set; } = new CampusStateAssets();

        /// <summary>
        /// Readonly list fields: their contents change but the lists are never replaced, so
        /// references held elsewhere stay current.
        /// </summary>
        public readonly List<FloorAreaInstance> FloorAreas = new List<FloorAreaInstance>();

        public readonly List<RoomInstance> Rooms = new List<RoomInstance>();

        private CampusRoomManager _roomManager;

        /// <summary>
        /// The room manager is made on first read, not with the state.
        /// </summary>
        public CampusRoomManager RoomManager => _roomManager ??= new CampusRoomManager(this);

        /// <summary>
        /// Made with the state and never replaced.
        /// </summary>
        public CampusItemManager ItemManager { get; } = new CampusItemManager();

        public readonly List<StaffInstance> StaffInstances = new List<StaffInstance>();

        public readonly List<StudentInstance> StudentInstances = new List<StudentInstance>();

        /// <summary> The campus's training academies and the trainings running in them. </summary>
        public readonly List<TrainingAcademyData> TrainingAcademyState = new List<TrainingAcademyData>();

        public readonly List<TrainingData> TrainingState = new List<TrainingData>();

        /// <summary>
        /// The campus's bounds as last built; the map shaders start from its corner.
        /// </summary>
        public UnityEngine.Bounds LatestBound;

        /// <summary>
        /// Boxed so that code holding the box sees a campus that is swapped in later.
        /// </summary>
        public readonly System.Runtime.CompilerServices.StrongBox<Campus> CurrentCampus = new System.Runtime.CompilerServices.StrongBox<Campus>();

        public readonly System.Runtime.CompilerServices.StrongBox<CampusPeriod> CurrentPeriod = new System.Runtime.CompilerServices.StrongBox<CampusPeriod>();

        /// <summary>
        /// The state a corrupted campus is in; its menus compare against it.
        /// </summary>
        public static readonly CampusState Corruption = new CampusState();

        /// <summary>
        /// Returns null when no campus has been set.
        /// </summary>
        public static CampusState Get()
        {
            return _instance;
        }

        /// <summary> Makes the state the campus being played (null: none is). </summary>
        public static void Set(CampusState state)
        {
            // Swaps the shared state without touching the old state's data.
            _instance = state;
        }

        public IList<RoomInstance> GetRoomList()
        {
            // Returns the live list, so changes made through it change Rooms.
            return Rooms;
        }

        public DefinitionsDatabase GetDefinitionDatabase()
        {
            return _definitionsDatabase;
        }

        public UnityEngine.Vector3 _PlotInstantiationWorldOffset;
        public bool allowPlotBuildDurationScaling;
        public int CampusRating;
        public BlueprintMode InputMode;
        public bool RotationMode;
        public BlueprintMode GetInputMode() => InputMode;
        /// <summary>
        /// Each state gets its own blueprint and, through it, its own level.
        /// </summary>
        public Blueprint Blueprint = new Blueprint();
        public Blueprint GetBlueprint() => Blueprint;
        public bool IsRotationMode() => RotationMode;
        public void DeregisterOnCampusStateChange(object arg0, object arg1) { }
        public void DestroyFloorAreaExceptDefaultLand() { }
        public LevelEditorPlotLayer FindLevelEditorPlotLayerForPlotUniqueID(int arg0, EPlotLayer arg1) => default;
        public void FloorAreaLayerCampusCombinedComputeGen(List<FloorAreaInstance> arg0, object arg1, object arg2) { }
        /// <summary>
        /// A separate field from FloorAreas, and it starts as null.
        /// </summary>
        public List<FloorAreaInstance> FloorAreasInstances;
        public float GetBvhRaycastHits(Unity.Mathematics.float3 arg0, UnityEngine.Vector3 arg1) => default;
        public List<FloorAreaInstance> GetConnectedFloorAreas(FloorAreaInstance arg0) => default;
        public FloorAreaInstance GetFloorAreaForScenarioIndex(int arg0) => default;
        public FloorAreaPlotInstance GetFloorAreaPlotByPlotUniqueId(int arg0) => default;
        public List<FloorAreaPlotInstance> GetFloorAreaPlotInstances() => default;
        public UnityEngine.Vector3 GetTerrainSurfacePointWorldSpace_RatOptional(UnityEngine.Vector3 arg0) => default;
        public FloorAreaPlotInstance InstantiateFloorAreaPlot(RoomDefinition arg0, int arg1, object arg2, UnityEngine.Bounds arg3, object arg4, object arg5, FloorAreaInstance.SizeMode arg6, bool arg7, bool arg8, bool arg9, string arg10) => default;
        public LandscapingConfig Landscaping;
        public GameLevelEditor.LevelEditorConfig LevelEditorConfig;
        public ObjectiveManager ObjectiveManager { get; } = new ObjectiveManager();
        public AudioAmbienceMap AmbienceGridData;
        public FloorAreaInstance _RootDefaultLand;
        /// <summary>
        /// Returns a new reference on every call.
        /// </summary>
        public SpawnableCharacterReference NewSpawnableCharacterReference() => new SpawnableCharacterReference();
        public void ModifyTerrainState(object arg0, bool arg1) { }
        public int PlayingInstancesAtThisStateCount;
        public void RegisterOnCampusStateChange(object arg0, object arg1) { }
        public FloorAreaInstance RuntimeInstantiateRoom(RoomDefinition arg0, int arg1, EPlotLayer arg2, BELLENO.Core.Grid.GridCoord arg3, TileArray arg4, FloorAreaInstance arg5, long arg6, long arg7, object arg8, object arg9, object arg10, object arg11, object arg12) => default;
        public bool SpawnCharacter(object arg0) => default;
        public int StaffScheduledAverage;
        /// <summary>
        /// Starts as null, unlike the instance lists.
        /// </summary>
        public List<LevelScenarioV2.StudentRecord> Students;
        public void UnlockPlots(List<LevelScenarioV2.PlotRecord> arg0, bool arg1, LevelScenarioV2.PlotRecord arg2) { }
        public int WellbeingAverage;
    }
}
