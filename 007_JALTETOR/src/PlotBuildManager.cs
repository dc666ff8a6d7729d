/*
 * Holds the state a plot build runs on: tuning constants, per-phase timers and durations, feature
 * switches, lists of processed content, pending-resume save values and a public layer field.
 * EState lays out a fine-grained build sequence in which most phases get an Init step numbered
 * just before them, while ESaveState is a coarser public set of ten states. Save data leaves the
 * class as a pair of ints through GetPlotSaveData, and SetResumeBuildingPending takes a pair of
 * the same shape back. TileAttributeArray extends a grid of TileAttribute values with a byte array
 * of tile models that is fixed at construction and read by index.
 */
using System.Collections.Generic;
using Il2CppDummyDll;

namespace JALTETOR
{
	// Namespace: JALTETOR
	[Token(Token = "0x2001CC9")]
	public class PlotBuildManager
	{
		// Fields
		[Token(Token = "0x4008AE8")]
		private const float cUpdateUIPeriod = 2f;

		/// <summary>
		/// Like cUpdateUIPeriod above, each of these is a const, so its value is fixed at compile
		/// time and copied into every place that reads it. All are float, and all but
		/// cItemSinkVelocity (-0.001) are positive.
		/// </summary>
		[Token(Token = "0x4008AE9")]
		private const float cItemsHeightFactor = 1.5f;

		[Token(Token = "0x4008AEA")]
		private const float cFloorAreaHeightBase = 3f;

		[Token(Token = "0x4008AEB")]
		private const float cUseItemHeight = 4f;

		[Token(Token = "0x4008AEC")]
		private const float cTweenDistanceLandscape = 1f;

		[Token(Token = "0x4008AED")]
		private const float cTweenDistanceItems = 20f;

		[Token(Token = "0x4008AEE")]
		private const float cTweenDistanceFloorAreas = 20f;

		[Token(Token = "0x4008AEF")]
		private const float cItemSinkVelocity = -0.001f;

		[Token(Token = "0x4008AF0")]
		private const float cMinTotalBuildDuration = 0.01f;

		[Token(Token = "0x4008AF1")]
		private const float cPerimeterDuration = 5f;

		[Token(Token = "0x4008AF2")]
		private const float cItemsAndAreasDuration = 8f;

		[Token(Token = "0x4008AF3")]
		private const float cLandscapeDurationOut = 6f;

		[Token(Token = "0x4008AF4")]
		private const float cLandscapeDurationIn = 6f;

		[Token(Token = "0x4008AF5")]
		private const float cChildFloorAreaDuration = 4f;

		[Token(Token = "0x4008AF6")]
		[FieldOffset(Offset = "0x10")]
		private FloorAreaPlotInstance _plot;

		[Token(Token = "0x4008AF7")]
		[FieldOffset(Offset = "0x18")]
		private FloorAreaPlotInstance _mergedMasterPlot;

		[Token(Token = "0x4008AF8")]
		[FieldOffset(Offset = "0x20")]
		private CampusState _campusState;

		[Token(Token = "0x4008AF9")]
		[FieldOffset(Offset = "0x28")]
		private BuildLogicConfig _buildLogicConfig;

		[Token(Token = "0x4008AFA")]
		[FieldOffset(Offset = "0x30")]
		private BELLENO.Core.GameEvents _gameEvents;

		/// <summary>
		/// Starts as None (0), because an enum field with no initialiser holds 0 until something
		/// assigns it.
		/// </summary>
		[Token(Token = "0x4008AFB")]
		[FieldOffset(Offset = "0x38")]
		private PlotBuildManager.EState _state;

		/// <summary>
		/// With no initialisers, these four float fields all read 0f until assigned, so a fresh
		/// instance has a zero _stateDuration as well as zero timers.
		/// </summary>
		[Token(Token = "0x4008AFC")]
		[FieldOffset(Offset = "0x3C")]
		private float _stateTimer;

		[Token(Token = "0x4008AFD")]
		[FieldOffset(Offset = "0x40")]
		private float _stateDuration;

		[Token(Token = "0x4008AFE")]
		[FieldOffset(Offset = "0x44")]
		private float _buildTimer;

		[Token(Token = "0x4008AFF")]
		[FieldOffset(Offset = "0x48")]
		private float _updateUITimer;

		/// <summary>
		/// These three fields match SetResumeBuildingPending's parameters in name and type, except
		/// that the save state is held as ESaveState while the method receives it as an int.
		/// </summary>
		[Token(Token = "0x4008B00")]
		[FieldOffset(Offset = "0x4C")]
		private bool _bPendingResumeFromSaveState;

		[Token(Token = "0x4008B01")]
		[FieldOffset(Offset = "0x50")]
		private int _pendingResumeBuildTimeRemaining;

		[Token(Token = "0x4008B02")]
		[FieldOffset(Offset = "0x54")]
		private PlotBuildManager.ESaveState _pendingResumeSaveState;

		[Token(Token = "0x4008B03")]
		[FieldOffset(Offset = "0x58")]
		private float _durationBuildTotal;

		[Token(Token = "0x4008B04")]
		[FieldOffset(Offset = "0x5C")]
		private float _durationPerimeter;

		[Token(Token = "0x4008B05")]
		[FieldOffset(Offset = "0x60")]
		private float _durationItemsAndAreasContent;

		[Token(Token = "0x4008B06")]
		[FieldOffset(Offset = "0x64")]
		private float _durationLandscapeContentIn;

		[Token(Token = "0x4008B07")]
		[FieldOffset(Offset = "0x68")]
		private float _durationLandscapeContentOut;

		[Token(Token = "0x4008B08")]
		[FieldOffset(Offset = "0x6C")]
		private float _durationChildFloorArea;

		[Token(Token = "0x4008B09")]
		[FieldOffset(Offset = "0x70")]
		private float _durationIdle;

		/// <summary>
		/// Each of these feature switches starts false until assigned, so every effect and plot
		/// merging is off on a fresh instance.
		/// </summary>
		[Token(Token = "0x4008B0A")]
		[FieldOffset(Offset = "0x74")]
		private bool _bUseZeroDuration;

		[Token(Token = "0x4008B0B")]
		[FieldOffset(Offset = "0x75")]
		private bool _bUsePerimeterScaffolding;

		[Token(Token = "0x4008B0C")]
		[FieldOffset(Offset = "0x76")]
		private bool _bUseItemScalingFX;

		[Token(Token = "0x4008B0D")]
		[FieldOffset(Offset = "0x77")]
		private bool _bUseFloorAreaScalingFX;

		[Token(Token = "0x4008B0E")]
		[FieldOffset(Offset = "0x78")]
		private bool _bUseLandscapeFX;

		[Token(Token = "0x4008B0F")]
		[FieldOffset(Offset = "0x79")]
		private bool _bAllowPlotMerging;

		/// <summary>
		/// These are reference fields with no initialiser, so each list, and the cell array below,
		/// is null until code assigns one.
		/// </summary>
		[Token(Token = "0x4008B10")]
		[FieldOffset(Offset = "0x80")]
		private List<FloorAreaInstance> _processedFloorAreas;

		[Token(Token = "0x4008B11")]
		[FieldOffset(Offset = "0x88")]
		private List<GameItemInstance> _processedItems;

		[Token(Token = "0x4008B12")]
		[FieldOffset(Offset = "0x90")]
		private List<GameItemInstance> _spawnedGameItemInstances;

		/// <summary>
		/// A rectangular two-dimensional array holding one char per cell. Both extents are fixed at
		/// allocation and can be read with GetLength(0) and GetLength(1).
		/// </summary>
		[Token(Token = "0x4008B13")]
		[FieldOffset(Offset = "0x98")]
		private char[,] _processedLandscapeCells;

		[Token(Token = "0x4008B14")]
		[FieldOffset(Offset = "0xA0")]
		private List<FloorTileFXItem> _floorTileFXItems;

		/// <summary>
		/// This is the only public field, so outside code can read or overwrite it at any time
		/// without going through a method of this class.
		/// </summary>
		[Token(Token = "0x4008B15")]
		[FieldOffset(Offset = "0xA8")]
		public EPlotLayer BuildType;

		[Token(Token = "0x4008B16")]
		[FieldOffset(Offset = "0xB0")]
		private BELLENO.Core.Audio.AudioEmitter _sfxPlotBuild;

		// Properties
		[Token(Token = "0x170015A9")]
		public int BuildDaysRemaining
		{
			// The property has a get accessor only, so callers can read it but never assign it.
			[Token(Token = "0x6008F84"), Address(RVA = "0x9CB730", Offset = "0x9CA130", VA = "0x1809CB730")]
			get
			{
				return default(int);
			}
		}

		// Methods
		[Token(Token = "0x6008F86"), Address(RVA = "0x9CBA90", Offset = "0x9CA490", VA = "0x1809CBA90")]
		public void Destroy()
		{
		}

		[Token(Token = "0x6008F87"), Address(RVA = "0x9CBC40", Offset = "0x9CA640", VA = "0x1809CBC40")]
		public void Update()
		{
		}

		[Token(Token = "0x6008F88"), Address(RVA = "0x9CBF30", Offset = "0x9CA930", VA = "0x1809CBF30")]
		public void StartBuilding()
		{
		}

		[Token(Token = "0x6008F89"), Address(RVA = "0x9CBF70", Offset = "0x9CA970", VA = "0x1809CBF70")]
		public void StartBuildingBuiltUp()
		{
		}

		[Token(Token = "0x6008F8A"), Address(RVA = "0x9CBFB0", Offset = "0x9CA9B0", VA = "0x1809CBFB0")]
		private void StartBuildingInternal()
		{
		}

		/// <summary>
		/// C# requires both out parameters to be assigned on every return path, so a caller always
		/// receives two ints. The save state arrives as an int, not as ESaveState.
		/// </summary>
		[Token(Token = "0x6008F8B"), Address(RVA = "0x9CBFE0", Offset = "0x9CA9E0", VA = "0x1809CBFE0")]
		public void GetPlotSaveData(out int buildTimeRemaining, out int buildSaveState)
		{
			buildTimeRemaining = default(int);
			buildSaveState = default(int);
		}

		/// <summary>
		/// Takes the same (int, int) shape that GetPlotSaveData writes out, so a saved pair can be
		/// passed straight back. Because buildSaveState is an int here, any int value is accepted
		/// at this boundary, including ones outside ESaveState's 0 to 9.
		/// </summary>
		[Token(Token = "0x6008F8C"), Address(RVA = "0x9CC0D0", Offset = "0x9CAAD0", VA = "0x1809CC0D0")]
		public void SetResumeBuildingPending(int buildTimeRemaining, int buildSaveState)
		{
		}

		[Token(Token = "0x6008F8D"), Address(RVA = "0x9CC0E0", Offset = "0x9CAAE0", VA = "0x1809CC0E0")]
		public void OnLevelLoad()
		{
		}

		[Token(Token = "0x6008F8E"), Address(RVA = "0x9CC100", Offset = "0x9CAB00", VA = "0x1809CC100")]
		private void Reset()
		{
		}

		[Token(Token = "0x6008F8F"), Address(RVA = "0x9CC110", Offset = "0x9CAB10", VA = "0x1809CC110")]
		private void SetState(PlotBuildManager.EState state)
		{
		}

		[Token(Token = "0x6008F90"), Address(RVA = "0x9CC150", Offset = "0x9CAB50", VA = "0x1809CC150")]
		private void UpdateSFX(PlotBuildManager.EState state)
		{
		}

		[Token(Token = "0x6008F91"), Address(RVA = "0x9CC480", Offset = "0x9CAE80", VA = "0x1809CC480")]
		private void UpdateState()
		{
		}

		[Token(Token = "0x6008F92"), Address(RVA = "0x9CC4D0", Offset = "0x9CAED0", VA = "0x1809CC4D0")]
		private bool IsInZeroDurationInstantUpdateState()
		{
			return default(bool);
		}

		[Token(Token = "0x6008F93"), Address(RVA = "0x9CC4F0", Offset = "0x9CAEF0", VA = "0x1809CC4F0")]
		private void UpdateStateInternal()
		{
		}

		[Token(Token = "0x6008F94"), Address(RVA = "0x9CD1A0", Offset = "0x9CBBA0", VA = "0x1809CD1A0")]
		private void ProcessUIUpdateTimer()
		{
		}

		[Token(Token = "0x6008F95"), Address(RVA = "0x9CD2B0", Offset = "0x9CBCB0", VA = "0x1809CD2B0")]
		private void SetDefaultDurationsAndFeatures()
		{
		}

		/// <summary>
		/// Its two out values have the same names and types as the parameters of
		/// CalculateTransitionDurationsNonZero, so the pair can be handed straight on.
		/// </summary>
		[Token(Token = "0x6008F96"), Address(RVA = "0x9CD2E0", Offset = "0x9CBCE0", VA = "0x1809CD2E0")]
		private void GetPlotBuildData(out float durationDays, out bool bUsesScaffolding)
		{
			durationDays = default(float);
			bUsesScaffolding = default(bool);
		}

		[Token(Token = "0x6008F97"), Address(RVA = "0x9CD400", Offset = "0x9CBE00", VA = "0x1809CD400")]
		private void CalculateTransitionFeaturesAndDurations()
		{
		}

		[Token(Token = "0x6008F98"), Address(RVA = "0x9CD570", Offset = "0x9CBF70", VA = "0x1809CD570")]
		private void CalculateTransitionDurationsZero()
		{
		}

		[Token(Token = "0x6008F99"), Address(RVA = "0x9CD590", Offset = "0x9CBF90", VA = "0x1809CD590")]
		private void CalculateTransitionDurationsNonZero(float durationDays, bool bUsesScaffolding)
		{
		}

		[Token(Token = "0x6008F9A"), Address(RVA = "0x9CD810", Offset = "0x9CC210", VA = "0x1809CD810")]
		private void CalculateLandscapeContentTransitionDurations()
		{
		}

		[Token(Token = "0x6008F9B"), Address(RVA = "0x9CD880", Offset = "0x9CC280", VA = "0x1809CD880")]
		private void CreateEC()
		{
		}

		[Token(Token = "0x6008F9C"), Address(RVA = "0x9CDAC0", Offset = "0x9CC4C0", VA = "0x1809CDAC0")]
		private void DestroyEC()
		{
		}

		[Token(Token = "0x6008F9D"), Address(RVA = "0x9CDC00", Offset = "0x9CC600", VA = "0x1809CDC00")]
		private void CreateAllContentInPlotLayer(EPlotLayer plotLayer)
		{
		}

		[Token(Token = "0x6008F9E"), Address(RVA = "0x9CDDC0", Offset = "0x9CC7C0", VA = "0x1809CDDC0")]
		private void DestroyAllContentInPlotLayer(EPlotLayer plotLayer)
		{
		}

		/// <summary>
		/// This and GetBuildSecsRemaining return int, so the return type cannot carry any fraction
		/// of a day or a second.
		/// </summary>
		[Token(Token = "0x6008F9F"), Address(RVA = "0x9CB730", Offset = "0x9CA130", VA = "0x1809CB730")]
		private int GetBuildDaysRemaining()
		{
			return default(int);
		}

		[Token(Token = "0x6008FA0"), Address(RVA = "0x9CDDD0", Offset = "0x9CC7D0", VA = "0x1809CDDD0")]
		private int GetBuildSecsRemaining()
		{
			return default(int);
		}

		[Token(Token = "0x6008FA1"), Address(RVA = "0x9CDDF0", Offset = "0x9CC7F0", VA = "0x1809CDDF0")]
		private List<GameItemInstance> GetItemsSpawnedWithinFloorArea(FloorAreaInstance floorArea)
		{
			return null;
		}

		[Token(Token = "0x6008FA2"), Address(RVA = "0x9CDFA0", Offset = "0x9CC9A0", VA = "0x1809CDFA0")]
		private void InitPlotItemsAndAreasTransition(Transition transitionType, FloorAreaWallEffectType effectType, EPlotLayer plotLayer)
		{
		}

		[Token(Token = "0x6008FA3"), Address(RVA = "0x9CE2A0", Offset = "0x9CCCA0", VA = "0x1809CE2A0")]
		private void InitPlotItemTransition(GameItemInstance item)
		{
		}

		[Token(Token = "0x6008FA4"), Address(RVA = "0x9CE4F0", Offset = "0x9CCEF0", VA = "0x1809CE4F0")]
		private void InitPlotFloorAreaTransition(FloorAreaInstance floorArea, FloorAreaWallEffectType effectType)
		{
		}

		[Token(Token = "0x6008FA5"), Address(RVA = "0x9CE850", Offset = "0x9CD250", VA = "0x1809CE850")]
		private void DeInitPlotItemsAndAreasTransition(Transition transitionType, EPlotLayer plotLayer)
		{
		}

		[Token(Token = "0x6008FA6"), Address(RVA = "0x9CE9C0", Offset = "0x9CD3C0", VA = "0x1809CE9C0")]
		private void DeInitPlotFloorAreaTransition(FloorAreaInstance floorArea)
		{
		}

		[Token(Token = "0x6008FA7"), Address(RVA = "0x9CEB70", Offset = "0x9CD570", VA = "0x1809CEB70")]
		private void ProcessLayerItemsAndAreasContentTransition(Transition transitionType, float progressFactor, FloorAreaWallEffectType effectType, EPlotLayer plotLayer)
		{
		}

		[Token(Token = "0x6008FA8"), Address(RVA = "0x9CEEB0", Offset = "0x9CD8B0", VA = "0x1809CEEB0")]
		private void ProcessItemTransitionVisual(GameItemInstance item, Transition transitionType, float progressFactor)
		{
		}

		[Token(Token = "0x6008FA9"), Address(RVA = "0x9CF0F0", Offset = "0x9CDAF0", VA = "0x1809CF0F0")]
		private void ProcessFloorAreaTransitionVisual(FloorAreaInstance floorArea, Transition transitionType, float progressFactor, FloorAreaWallEffectType effectType)
		{
		}

		[Token(Token = "0x6008FAA"), Address(RVA = "0x9CF4E0", Offset = "0x9CDEE0", VA = "0x1809CF4E0")]
		private void ProcessLayerLandscapeTransition(Transition transitionType, float time, float duration)
		{
		}

		[Token(Token = "0x6008FAB"), Address(RVA = "0x9CF600", Offset = "0x9CE000", VA = "0x1809CF600")]
		private void ProcessLayerLandscapeTransitionIn(float progressFactor)
		{
		}

		[Token(Token = "0x6008FAC"), Address(RVA = "0x9CFC40", Offset = "0x9CE640", VA = "0x1809CFC40")]
		private void ProcessLayerLandscapeTransitionOut(float progressFactor)
		{
		}

		[Token(Token = "0x6008FAD"), Address(RVA = "0x9D01D0", Offset = "0x9CEBD0", VA = "0x1809D01D0")]
		private void ClearLandscapeImmediately()
		{
		}

		[Token(Token = "0x6008FAE"), Address(RVA = "0x9D0260", Offset = "0x9CEC60", VA = "0x1809D0260")]
		private void SetLandscapeTransitionMode(bool bTransitionMode)
		{
		}

		[Token(Token = "0x6008FAF"), Address(RVA = "0x9D02A0", Offset = "0x9CECA0", VA = "0x1809D02A0")]
		private bool DoPlotLayerLandscapeDataRecordsDiffer(EPlotLayer plotLayer1, EPlotLayer plotLayer2)
		{
			return default(bool);
		}

		[Token(Token = "0x6008FB0"), Address(RVA = "0x9D0940", Offset = "0x9CF340", VA = "0x1809D0940")]
		public void DestroyFloorTileFXItems()
		{
		}

		[Token(Token = "0x6008FB1"), Address(RVA = "0x9D0950", Offset = "0x9CF350", VA = "0x1809D0950")]
		private void UpdateFloorTileFXItems()
		{
		}

		[Token(Token = "0x6008FB2"), Address(RVA = "0x9D0960", Offset = "0x9CF360", VA = "0x1809D0960")]
		private void CheckSpawnFloorTileFXItems(BELLENO.Core.Grid.GridCoord localCoord)
		{
		}

		/// <summary>
		/// The return type is the public ESaveState, so the private EState never leaves the class
		/// through this path. RestoreBuildingProgressFromSaveState takes the same enum back,
		/// alongside an int time.
		/// </summary>
		[Token(Token = "0x6008FB3"), Address(RVA = "0x9D09F0", Offset = "0x9CF3F0", VA = "0x1809D09F0")]
		private PlotBuildManager.ESaveState GetSaveStateFromInternalState()
		{
			return default(PlotBuildManager.ESaveState);
		}

		[Token(Token = "0x6008FB4"), Address(RVA = "0x9D0AB0", Offset = "0x9CF4B0", VA = "0x1809D0AB0")]
		private void RestoreBuildingProgressFromSaveState(int buildTimeRemaining, PlotBuildManager.ESaveState buildSaveState)
		{
		}

		[Token(Token = "0x6008FB5"), Address(RVA = "0x9D0FA0", Offset = "0x9CF9A0", VA = "0x1809D0FA0")]
		private void CreateScaffoldingImmediately()
		{
		}

		[Token(Token = "0x6008FB6"), Address(RVA = "0x9D10D0", Offset = "0x9CFAD0", VA = "0x1809D10D0")]
		public float GetBuildProgress()
		{
			return default(float);
		}

		// Nested Types
		[Token(Token = "0x2001CCB")]
		public enum ESaveState
		{
			// Fields
			[Token(Token = "0x4008B2D")]
			Unknown = 0,
			[Token(Token = "0x4008B2E")]
			PuttingUpScaffolding = 1,
			[Token(Token = "0x4008B2F")]
			DestroyingOldContent = 2,
			[Token(Token = "0x4008B30")]
			DestroyingOldLandscape = 3,
			[Token(Token = "0x4008B31")]
			Idling = 4,
			[Token(Token = "0x4008B32")]
			CreatingNewLandscape = 5,
			[Token(Token = "0x4008B33")]
			CreatingNewContent = 6,
			[Token(Token = "0x4008B34")]
			TakingDownScaffolding = 7,
			/// <summary>
			/// WaitingPlotMerge and Done close both enums, but their numbers differ: here they are
			/// 8 and 9, while in EState they are 17 and 19. A plain numeric cast between the enums
			/// therefore lands on a different member; for example, 9 is Done here but BuildWaitIdle
			/// in EState.
			/// </summary>
			[Token(Token = "0x4008B35")]
			WaitingPlotMerge = 8,
			[Token(Token = "0x4008B36")]
			Done = 9
		}

		/// <summary>
		/// Private, so nothing outside PlotBuildManager can name these values; _state is the only
		/// field of this type.
		/// </summary>
		[Token(Token = "0x2001CCA")]
		private enum EState
		{
			// Fields
			[Token(Token = "0x4008B18")]
			None = 0,
			[Token(Token = "0x4008B19")]
			BuildInit = 1,
			/// <summary>
			/// From CreatePerimeterWallsInit (2) to DestroyPerimeterWalls (15), each Init value is
			/// even and its running state is the next odd number. For example,
			/// NewLandscapeContentInInit is 10 and NewLandscapeContentIn is 11. BuildInit,
			/// Finalising, WaitingPlotMerge, DestroyPending and Done have no such partner.
			/// </summary>
			[Token(Token = "0x4008B1A")]
			CreatePerimeterWallsInit = 2,
			[Token(Token = "0x4008B1B")]
			CreatePerimeterWalls = 3,
			[Token(Token = "0x4008B1C")]
			OldItemsAndAreasContentOutInit = 4,
			[Token(Token = "0x4008B1D")]
			OldItemsAndAreasContentOut = 5,
			[Token(Token = "0x4008B1E")]
			OldLandscapeContentOutInit = 6,
			[Token(Token = "0x4008B1F")]
			OldLandscapeContentOut = 7,
			[Token(Token = "0x4008B20")]
			BuildWaitIdleInit = 8,
			[Token(Token = "0x4008B21")]
			BuildWaitIdle = 9,
			[Token(Token = "0x4008B22")]
			NewLandscapeContentInInit = 10,
			[Token(Token = "0x4008B23")]
			NewLandscapeContentIn = 11,
			[Token(Token = "0x4008B24")]
			NewItemsAndAreasContentInInit = 12,
			[Token(Token = "0x4008B25")]
			NewItemsAndAreasContentIn = 13,
			[Token(Token = "0x4008B26")]
			DestroyPerimeterWallsInit = 14,
			[Token(Token = "0x4008B27")]
			DestroyPerimeterWalls = 15,
			[Token(Token = "0x4008B28")]
			Finalising = 16,
			[Token(Token = "0x4008B29")]
			WaitingPlotMerge = 17,
			[Token(Token = "0x4008B2A")]
			DestroyPending = 18,
			[Token(Token = "0x4008B2B")]
			Done = 19
		}
	}

	// Namespace: JALTETOR
	[Token(Token = "0x2001CCD")]
	public class TileAttributeArray : BELLENO.Core.Grid.GridArray<TileAttribute>
	{
		/// <summary> The model of each wall tile, by index; empty unless given at construction. </summary>
		private readonly byte[] _tileModels = new byte[0];

		/// <summary>
		/// Leaves _tileModels as the empty array from its initialiser and TileModelCount at 0. As a
		/// result, GetTileModel throws IndexOutOfRangeException for every index on an instance
		/// built this way.
		/// </summary>
		public TileAttributeArray()
		{
		}

		/// <summary>
		/// Neither constructor names a base call, so each runs the parameterless
		/// GridArray&lt;TileAttribute&gt; constructor implicitly before its own body.
		/// </summary>
		public TileAttributeArray(byte[] tileModels, int count)
		{
			// Stores the caller's array reference rather than a copy, so later writes to that
			// array show up in GetTileModel; readonly only stops the field from being reassigned.
			// A null argument is stored as well, and every GetTileModel call then throws
			// NullReferenceException.
			_tileModels = tileModels;
			// count is stored exactly as given and is never compared with tileModels.Length.
			TileModelCount = count;
		}

		/// <summary>
		/// A get-only auto-property can be set only in a constructor, so the value stays fixed for
		/// the life of the instance.
		/// </summary>
		public int TileModelCount { get; }

		/// <summary>
		/// The bounds come only from the array, not from TileModelCount. With a 3-byte array and a
		/// count of 5, TileModelCount reports 5, yet GetTileModel(3) and GetTileModel(4) throw
		/// IndexOutOfRangeException, as does any negative index.
		/// </summary>
		public byte GetTileModel(int index) => _tileModels[index];

		// Methods
		[Token(Token = "0x6008FB8"), Address(RVA = "0xD13D20", Offset = "0xD12720", VA = "0x180D13D20")]
		public void SetAttribute(int x, int y, TileAttribute attribute)
		{
		}

		[Token(Token = "0x6008FB9"), Address(RVA = "0xD13DD0", Offset = "0xD127D0", VA = "0x180D13DD0")]
		public bool CheckAttribute(int x, int y, TileAttribute attribute)
		{
			return default(bool);
		}

		[Token(Token = "0x6008FBA"), Address(RVA = "0xD13E80", Offset = "0xD12880", VA = "0x180D13E80")]
		public TileAttribute GetAttributes(int x, int y)
		{
			return default(TileAttribute);
		}
	}
}
