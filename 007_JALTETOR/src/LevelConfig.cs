/*
 * Holds one level's settings as a Unity component and loads some of the level's addressable
 * configuration assets into properties that only this class can assign. The LoadAssets coroutine
 * turns the set asset references into runtime keys through Dependencies, requests them all in one
 * Addressables batch, waits on the handle, then passes the result list to LoadAssets(result). That
 * overload walks the list with a single shared index. GetEntry advances that index only for
 * references that Dependencies also emitted, so the order of references and the set/unset test
 * must match in both places. The request handle stays in operationHandle after the coroutine has
 * finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using I2.Loc;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	/// <summary>
	/// The serialized fields are filled in the inspector on the scene or prefab. The properties
	/// with private setters can be assigned only from inside this class, so other code can read the
	/// loaded assets but cannot replace them.
	/// </summary>
	public class LevelConfig : MonoBehaviour
	{
		/// <summary>
		/// The level's scene, and the run times (in seconds) its performance benchmark is measured against.
		/// </summary>
		public string SceneRef;
		public float[] PerformanceBenchmarkInSeconds;

		/// <summary>
		/// What this level is on the metagame map.
		/// </summary>
		public MetamapItemType type;

		public string DebugName
		{
			get
			{
				return null;
			}
		}

		public LocalisedString LocalisedName
		{
			get
			{
				return default(LocalisedString);
			}
		}

		public LocalisedString LocalisedDescription
		{
			get
			{
				return default(LocalisedString);
			}
		}

		public int UniqueID
		{
			get
			{
				return 0;
			}
		}

		public string DisplayName
		{
			get
			{
				return null;
			}
		}

		public ILevelPrerequisiteData[] LevelDiscoveredPrerequisites
		{
			get
			{
				return null;
			}
		}

		public ILevelPrerequisiteData[] LevelUnlockedPrerequisites
		{
			get
			{
				return null;
			}
		}

		public LevelScriptDefinition[] Scripts { get; private set; }

		public GameItemDefinition DefaultArrivalMethod { get; private set; }

		public GameItemDefinition DefaultDepartureMethod { get; private set; }

		public GameTimeConfig GameTimeConfig { get; private set; }

		public TopDownCameraLogicConfig CameraConfig { get; private set; }

		public CursorConfig CursorConfig { get; private set; }

		public BuildLogicConfig BuildLogicConfig { get; private set; }

		/// <summary>
		/// Filled by LoadAssets(result) from _TimelineConfig. It stays null until loading
		/// completes, and also stays null when that reference is unset or when the loaded entry is
		/// not a TimelineConfig.
		/// </summary>
		public TimelineConfig TimelineConfig { get; private set; }

		public FinanceManagerConfig FinanceManagerConfig { get; private set; }

		public CampusConfig CampusConfig { get; private set; }

		public CampusPolicyConfig CampusPolicyConfig { get; private set; }

		public InWorldHudElement InWorldMessagePrefab { get; private set; }

		/// <summary>
		/// Filled by LoadAssets(result) from _ScenarioV2. It is null before loading, when that
		/// reference is unset, or when the entry read for it is not a LevelScenarioV2.
		/// </summary>
		public LevelScenarioV2 ScenarioV2 { get; private set; }

		public WeedsManagerConfig WeedsManagerConfig { get; private set; }

		public DigSiteDiscoveriesManagerConfig DigSiteDiscoveriesManagerConfig { get; private set; }

		public RenderingConfig RenderingConfig { get; private set; }

		public LightingConfig LightingConfig { get; private set; }

		public BELLENOWater.LevelWaterConfig LevelWaterConfig { get; private set; }

		public PlotHighlightRenderConfig PlotHighlightRenderConfig { get; private set; }

		public LandscapingConfig LandscapingConfig { get; private set; }

		public RadioConfig RadioConfig { get; private set; }

		public TannoyConfig TannoyConfig { get; private set; }

		public AudioAmbienceConfig AudioAmbienceConfig { get; private set; }

		public JobApplicantManagerConfig JobApplicantConfig { get; private set; }

		public JobApplicantQualificationsConfig JobApplicantQualificationsConfig { get; private set; }

		public UniversityLevelConfig UniversityLevelConfig { get; private set; }

		public UniversityRatingConfig UniversityRatingConfig { get; private set; }

		public HappinessCalculatorConfig HappinessCalculatorConfig { get; private set; }

		public AdvisorConfig AdvisorConfig { get; private set; }

		public CoursesConfig CoursesConfig { get; private set; }

		public EnvironmentAttributeConfig EnvironmentAttributeConfig { get; private set; }

		public EnvironmentSettingsConfig EnvironmentSettingsConfig { get; private set; }

		public CharacterTraitsManagerConfig CharacterTraitsManagerConfig { get; private set; }

		public RelationshipsConfig RelationshipConfig { get; private set; }

		public ResearchManagerConfig ResearchManagerConfig { get; private set; }

		public BELLENO.Core.GAS.AuditConfig AuditConfig { get; private set; }

		public StaffBreaksManagerConfig StaffBreaksManagerConfig { get; private set; }

		public ChallengesManagerConfig ChallengesManagerConfig { get; private set; }

		public LoanManagerConfig LoanManagerConfig { get; private set; }

		public LeaderboardConfig LeaderboardConfig { get; private set; }

		public ClubManagerConfig ClubManagerConfig { get; private set; }

		public StatusIconManagerConfig StatusIconManagerConfig { get; private set; }

		public BookwormManagerConfig BookwormManagerConfig { get; private set; }

		public SpyManagerConfig SpyManagerConfig { get; private set; }

		public ReachabilityManagerConfig ReachabilityManagerConfig { get; private set; }

		public AwardsManagerConfig AwardsManagerConfig { get; private set; }

		public CutsceneDefinition CutsceneDefinition { get; private set; }

		public VideoConfig VideoConfig { get; private set; }

		public AnimationDefinitionDatabase AnimationsDatabase { get; private set; }

		public GraphDatabase GooseGraphDatabase { get; private set; }

		public CharacterDatabase CharacterDatabase { get; private set; }

		public CharacterTraitDatabase CharacterTraitDatabase { get; private set; }

		public CharacterStatusEffectDatabase CharacterStatusEffectDatabase { get; private set; }

		public CharacterStatusEffectWeightedListDatabase CharacterStatusEffectWeightedListDatabase { get; private set; }

		public CharacterModuleModDatabase CharacterModuleModDatabase { get; private set; }

		public StaffJobDatabase StaffJobDatabase { get; private set; }

		public StaffTrainingDatabase StaffTrainingDatabase { get; private set; }

		public PropDatabase PropDatabase { get; private set; }

		public ActivityDefinitionDatabase ActivityDefinitionDatabase { get; private set; }

		public ActivitySubGroupDatabase ActivitySubGroupDatabase { get; private set; }

		public PersonalGoalDatabase PersonalGoalDatabase { get; private set; }

		public ItemListFilterDatabase ItemListFilterDatabase { get; private set; }

		public LandscapeBrushDatabase LandscapeBrushDatabase { get; private set; }

		public SelfStudyDatabase SelfStudyDatabase { get; private set; }

		public CampusEventDefinitionDatabase CampusEventsDatabase { get; private set; }

		public GameItemDatabase ItemDatabase { get; private set; }

		public MarketingDatabase MarketingDatabase { get; private set; }

		public QualificationDatabase QualificationDatabase { get; private set; }

		public ResearchProjectDatabase ResearchProjectDatabase { get; private set; }

		public RoomDatabase RoomDatabase { get; private set; }

		public CoursesDatabase CoursesDatabase { get; private set; }

		public ArrivalMethodDatabase ArrivalMethodDatabase { get; private set; }

		public HauntedRoomDatabase HauntedRoomDatabase { get; private set; }

		public IllnessDefinitionsDatabase IllnessDefinitionsDatabase { get; private set; }

		public MedicalCoursePatientsConfigDatabase MedicalCoursePatientsConfigDatabase { get; private set; }

		public FloorAreaVisualOverrideDatabase FloorAreaVisualOverrideDatabase { get; private set; }

		public FloorAreaVisualOverrideDatabase GlobalFloorAreaVisualOverrideDatabase { get; private set; }

		public StaffVisualOverridesConfig GlobalStaffVisualOverridesConfig { get; private set; }

		public CharacterMeshCombinerConfig CharacterMeshCombinerConfig { get; private set; }

		public CustomisationItemIconConfig CustomisationItemIconConfig { get; private set; }

		public CustomisationItemIconConfig CustomisationItemSwatchIconConfig { get; private set; }

		public CharacterModuleConfig CharacterModuleConfig { get; private set; }

		public NameGeneratorConfig NameGeneratorConfig { get; private set; }

		public ItemSpawnLimitsConfig ItemSpawnLimitsConfig { get; private set; }

		public NavPathConfig NavPathConfig { get; private set; }

		public MarketingManagerConfig MarketingManagerConfig { get; private set; }

		public TeleportationManagerConfig TeleportationManagerConfig { get; private set; }

		public GhostManagerConfig GhostManagerConfig { get; private set; }

		public PatientManagerConfig PatientManagerConfig { get; private set; }

		public PatientSpawnConfig PatientSpawnConfig { get; private set; }

		public BuffsManagerConfig BuffsManagerConfig { get; private set; }

		public LevelAchievementsGiverConfig AchievementsGiverConfig { get; private set; }

		public CharacterPhotoConfig CharacterPhotoConfig { get; private set; }

		public GameItemVariationDatabase GameItemVariationDatabase { get; private set; }

		public SeasonDatabase SeasonDatabase { get; private set; }

		public ObjectiveDefinition ChallengeModeScoreObjective { get; private set; }

		public AssetReferenceT<Sprite> LevelScreenshot
		{
			get
			{
				return null;
			}
		}

		public IEnumerable<AssetReference> MetagameDependencies
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// The keys of the level's set references, in the order LoadAssets(result) reads their assets back.
		/// </summary>
		private IEnumerable Dependencies
		{
			// As an iterator this getter reads the reference fields again each time it is
			// enumerated, so it reflects their values at the moment LoadAssets starts the request,
			// not when the object was built.
			get
			{
				// The order of this array fixes each asset's index in the loaded result. A
				// reference added here must be read back at the same position in
				// LoadAssets(result), or every later property receives the wrong asset. With both
				// references set, the timeline config is entry 0 and the scenario is entry 1.
				foreach (AssetReference assetReference in new AssetReference[] { _TimelineConfig, _ScenarioV2 })
				{
					// Unset references are skipped, so the result list holds entries only for set
					// references. GetEntry applies the same test, so its index stays in step with
					// this list.
					if (assetReference != null && assetReference.RuntimeKeyIsValid())
						yield return assetReference.RuntimeKey;
				}
			}
		}

		/// <summary>
		/// The loaded asset of the reference, the next one in the result list (i moves on past it), or
		/// null when the reference is not set.
		/// </summary>
		private T GetEntry<T>(AssetReference assetReference, IList<Object> result, ref int i) where T : Object
		{
			// This test must mirror the one in Dependencies, because a reference skipped there has
			// no entry in the result, so i is left unchanged for it. Example: with _TimelineConfig
			// unset and _ScenarioV2 set, the timeline call returns null with i still 0, then the
			// scenario call reads result[0] and leaves i at 1.
			if (assetReference == null || !assetReference.RuntimeKeyIsValid())
				return null;
			// The post-increment gives the next call the following slot. The as cast yields null
			// instead of throwing when the entry is of another type. Reading past the end of the
			// list throws, which happens when result holds fewer entries than there are set
			// references.
			return result[i++] as T;
		}

		/// <summary>
		/// Loads the level's referenced assets together and sets the properties they back.
		/// </summary>
		public IEnumerator LoadAssets()
		{
			// Requesting the base Object type lets assets of different config types load in one
			// batch, and GetEntry casts each entry back to its own type. Union merge mode combines
			// the locations found for all keys into one request, and no per-asset callback is
			// passed.
			operationHandle = Addressables.LoadAssetsAsync<Object>(Dependencies, null, Addressables.MergeMode.Union);
			// Yielding the handle suspends the coroutine until the batch operation finishes, so
			// the result is read only after that point rather than while assets are still loading.
			yield return operationHandle;
			// The properties are assigned only here, after the wait, so they keep their earlier
			// values while the batch is in progress.
			LoadAssets(operationHandle.Result);
		}

		public void LoadAssetsSync()
		{
		}

		public void LoadMetagameAssets(IList<Object> result, Dictionary<string, object> cache, ref int offset)
		{
		}

		public void UnloadMetagameAssets()
		{
		}

		/// <summary>
		/// Sets the properties from the loaded assets, in the order of Dependencies.
		/// </summary>
		public void LoadAssets(IList<Object> result)
		{
			// A single index is shared by every GetEntry call through ref, and each set reference
			// consumes exactly one entry from result.
			int i = 0;
			// These reads must stay in the same order as the array in Dependencies. Swapping them
			// would give each property the other asset, which the as cast would then turn into
			// null.
			TimelineConfig = GetEntry<TimelineConfig>(_TimelineConfig, result, ref i);
			ScenarioV2 = GetEntry<LevelScenarioV2>(_ScenarioV2, result, ref i);
		}

		public void UnloadAssets()
		{
		}

		public IEnumerator UnloadAssetsAsync()
		{
			return null;
		}

		public string GetUnlockableName(int unlockableID)
		{
			return null;
		}

		public LevelLiteConfig LiteConfig;

		/// <summary> The key of the asset this config was loaded from. </summary>
		public object RuntimeKey { get; set; }

		/// <summary> The add-on the level belongs to (null for the base game). </summary>
		public BELLENO.DLCConfig DLCConfig;

		/// <summary> The level's unlockables and their prerequisites. </summary>
		public UnlockablesManager UnlockablesManager = new UnlockablesManager();

		public bool UnlockAll;

		public string LevelScene;

		public string LevelScene_Optimized;

		public string LevelHUDScene;

		public string LevelDatabaseScene;

		public string CustomOpeningCutsceneName;

		public string StartCameraOverrideName;

		public bool ForceDisableAOForSwitch;

		public bool IsDebug;

		public Bounds WorldBounds;

		public Vector3 SpawnPoint;

		public int InvalidItemWarningPercent;

		public SimpleCurveEvaluator StudentArrivalTime;

		public MusicDefinition DesiredStartingRadioTrack;

		public GameIconGenerator.Config GameItemIconConfig;

		/// <summary>
		/// SerializeField lets Unity serialize and show these private references in the inspector
		/// while code outside the class still cannot change them.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<GameItemDefinition> _DefaultArrivalMethod;

		[SerializeField]
		private AssetReferenceT<GameItemDefinition> _DefaultDepartureMethod;

		[SerializeField]
		private AssetReferenceT<GameTimeConfig> _GameTimeConfig;

		[SerializeField]
		private AssetReferenceT<TopDownCameraLogicConfig> _CameraConfig;

		[SerializeField]
		private AssetReferenceT<CursorConfig> _CursorConfig;

		[SerializeField]
		private AssetReferenceT<BuildLogicConfig> _BuildLogicConfig;

		/// <summary>
		/// This is the first reference listed in Dependencies, so when set its asset is always
		/// entry 0 of the loaded result.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<TimelineConfig> _TimelineConfig;

		[SerializeField]
		private AssetReferenceT<FinanceManagerConfig> _FinanceManagerConfig;

		[SerializeField]
		private AssetReferenceT<CampusConfig> _CampusConfig;

		[SerializeField]
		private AssetReferenceT<CampusPolicyConfig> _CampusPolicyConfig;

		[SerializeField]
		private AssetReferenceInWorldHudElement _InWorldMessagePrefab;

		/// <summary>
		/// This is the second reference in Dependencies. Its asset is entry 1 when _TimelineConfig
		/// is also set, and entry 0 when it is not.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<LevelScenarioV2> _ScenarioV2;

		[SerializeField]
		private AssetReferenceT<WeedsManagerConfig> _WeedsManagerConfig;

		[SerializeField]
		private AssetReferenceT<DigSiteDiscoveriesManagerConfig> _DigSiteDiscoveriesManagerConfig;

		[SerializeField]
		private AssetReferenceT<RenderingConfig> _RenderingConfig;

		[SerializeField]
		private AssetReferenceT<LightingConfig> _LightingConfig;

		[SerializeField]
		private AssetReferenceT<BELLENOWater.LevelWaterConfig> _LevelWaterConfig;

		[SerializeField]
		private AssetReferenceT<PlotHighlightRenderConfig> _PlotHighlightRenderConfig;

		[SerializeField]
		private AssetReferenceT<LandscapingConfig> _LandscapingConfig;

		[SerializeField]
		private AssetReferenceT<RadioConfig> _RadioConfig;

		[SerializeField]
		private AssetReferenceT<TannoyConfig> _TannoyConfig;

		[SerializeField]
		private AssetReferenceT<AudioAmbienceConfig> _AudioAmbienceConfig;

		[SerializeField]
		private AssetReferenceT<JobApplicantManagerConfig> _JobApplicantConfig;

		[SerializeField]
		private AssetReferenceT<JobApplicantQualificationsConfig> _jobApplicantQualificationsConfig;

		[SerializeField]
		private AssetReferenceT<UniversityLevelConfig> _UniversityLevelConfig;

		[SerializeField]
		private AssetReferenceT<UniversityRatingConfig> _UniversityRatingConfig;

		[SerializeField]
		private AssetReferenceT<HappinessCalculatorConfig> _HappinessCalculatorConfig;

		[SerializeField]
		private AssetReferenceT<AdvisorConfig> _AdvisorConfig;

		[SerializeField]
		private AssetReferenceT<CoursesConfig> _CoursesConfig;

		[SerializeField]
		private AssetReferenceT<EnvironmentAttributeConfig> _EnvironmentAttributeConfig;

		[SerializeField]
		private AssetReferenceT<EnvironmentSettingsConfig> _EnvironmentSettingsConfig;

		[SerializeField]
		private AssetReferenceT<CharacterTraitsManagerConfig> _CharacterTraitsManagerConfig;

		[SerializeField]
		private AssetReferenceT<RelationshipsConfig> _RelationshipConfig;

		[SerializeField]
		private AssetReferenceT<ResearchManagerConfig> _researchManagerConfig;

		[SerializeField]
		private AssetReferenceT<LevelScriptDefinition>[] _Scripts;

		[SerializeField]
		private AssetReferenceT<BELLENO.Core.GAS.AuditConfig> _auditConfig;

		[SerializeField]
		private AssetReferenceT<StaffBreaksManagerConfig> _staffBreaksManagerConfig;

		[SerializeField]
		private AssetReferenceT<ChallengesManagerConfig> _challengesManagerConfig;

		[SerializeField]
		private AssetReferenceT<LoanManagerConfig> _loanManagerConfig;

		[SerializeField]
		private AssetReferenceT<LeaderboardConfig> _leaderboardConfig;

		[SerializeField]
		private AssetReferenceT<ClubManagerConfig> _clubManagerConfig;

		[SerializeField]
		private AssetReferenceT<StatusIconManagerConfig> _statusIconManagerConfig;

		[SerializeField]
		private AssetReferenceT<BookwormManagerConfig> _bookwormManagerConfig;

		[SerializeField]
		private AssetReferenceT<SpyManagerConfig> _spyManagerConfig;

		[SerializeField]
		private AssetReferenceT<ReachabilityManagerConfig> _reachabilityManagerConfig;

		[SerializeField]
		private AssetReferenceT<AwardsManagerConfig> _awardsManagerConfig;

		[SerializeField]
		private AssetReferenceT<CutsceneDefinition> _cutsceneDefinition;

		[SerializeField]
		private AssetReferenceT<VideoConfig> _videoConfig;

		[SerializeField]
		private AssetReferenceT<StaffVisualOverridesConfig> _staffVisualOverridesConfig;

		[SerializeField]
		private AssetReferenceT<CharacterMeshCombinerConfig> _characterMeshCombinerConfig;

		[SerializeField]
		private AssetReferenceT<CharacterModuleConfig> _characterModuleConfig;

		[SerializeField]
		private AssetReferenceT<CustomisationItemIconConfig> _customisationItemIconConfig;

		[SerializeField]
		private AssetReferenceT<CustomisationItemIconConfig> _customisationItemSwatchIconConfig;

		[SerializeField]
		private AssetReferenceT<NameGeneratorConfig> _nameGeneratorConfig;

		[SerializeField]
		private AssetReferenceT<ItemSpawnLimitsConfig> _itemSpawnLimitsConfig;

		[SerializeField]
		private AssetReferenceT<NavPathConfig> _navPathConfig;

		[SerializeField]
		private AssetReferenceT<MarketingManagerConfig> _marketingManagerConfig;

		[SerializeField]
		private AssetReferenceT<TeleportationManagerConfig> _teleportationManagerConfig;

		[SerializeField]
		private AssetReferenceT<GhostManagerConfig> _ghostManagerConfig;

		[SerializeField]
		private AssetReferenceT<BuffsManagerConfig> _buffsManagerConfig;

		[SerializeField]
		private AssetReferenceT<PatientManagerConfig> _patientManagerConfig;

		[SerializeField]
		private AssetReferenceT<PatientSpawnConfig> _patientSpawnConfig;

		[SerializeField]
		private AssetReferenceT<LevelAchievementsGiverConfig> _achievementsGiverConfig;

		[SerializeField]
		private AssetReferenceT<CharacterPhotoConfig> _characterPhotoConfig;

		[SerializeField]
		private AssetReferenceT<ObjectiveDefinition> _challengeModeScoreObjective;

		/// <summary>
		/// SerializeReference makes Unity store each array element by reference rather than by
		/// value. This lets the array hold instances of different LevelFailStateDefinition
		/// subclasses and also null entries.
		/// </summary>
		[SerializeReference]
		public LevelFailStateDefinition[] FailStates;

		public RoomTypeBuilding[] AllowedBuildingTypes;

		public ItemLevelFilter[] ItemLevelFilters;

		public AssetReferenceT<GameObject> EnvironmentalEffect;

		public int[] StudentArrivalMethods;

		public int GenericLeaveGraphID;

		public LocalisedString LoadingSubHeading;

		public LocalisedString LoadingDescription;

		public AssetReferenceT<Sprite> LoadingScreenBackgroundAssetReference;

		/// <summary>
		/// Like the config references above, these are private serialized references. A reference
		/// is loaded by LoadAssets only once it is listed in Dependencies and read back at the
		/// matching position in LoadAssets(result).
		/// </summary>
		[SerializeField]
		private AssetReferenceT<GraphDatabase> _gooseGraphDatabase;

		[SerializeField]
		private AssetReferenceT<CharacterDatabase> _characterDatabase;

		[SerializeField]
		private AssetReferenceT<CharacterTraitDatabase> _characterTraitDatabase;

		[SerializeField]
		private AssetReferenceT<CharacterStatusEffectDatabase> _characterStatusEffectDatabase;

		[SerializeField]
		private AssetReferenceT<CharacterStatusEffectWeightedListDatabase> _characterStatusEffectWeightedListDatabase;

		[SerializeField]
		private AssetReferenceT<CharacterModuleModDatabase> _characterModuleModDatabase;

		[SerializeField]
		private AssetReferenceT<StaffJobDatabase> _staffJobDatabase;

		[SerializeField]
		private AssetReferenceT<StaffTrainingDatabase> _staffTrainingDatabase;

		[SerializeField]
		private AssetReferenceT<PropDatabase> _propDatabase;

		[SerializeField]
		private AssetReferenceT<ActivityDefinitionDatabase> _activityDefinitionDatabase;

		[SerializeField]
		private AssetReferenceT<ActivitySubGroupDatabase> _activitySubGroupDatabase;

		[SerializeField]
		private AssetReferenceT<PersonalGoalDatabase> _personalGoalDatabase;

		[SerializeField]
		private AssetReferenceT<ItemListFilterDatabase> _itemListFilterDatabase;

		[SerializeField]
		private AssetReferenceT<LandscapeBrushDatabase> _landscapeBrushDatabase;

		[SerializeField]
		private AssetReferenceT<SelfStudyDatabase> _selfStudyDatabase;

		[SerializeField]
		private AssetReferenceT<CampusEventDefinitionDatabase> _campusEventsDatabase;

		[SerializeField]
		private AssetReferenceT<GameItemDatabase> _itemDatabase;

		[SerializeField]
		private AssetReferenceT<MarketingDatabase> _marketingDatabase;

		[SerializeField]
		private AssetReferenceT<QualificationDatabase> _qualificationDatabase;

		[SerializeField]
		private AssetReferenceT<ResearchProjectDatabase> _researchProjectDatabase;

		[SerializeField]
		private AssetReferenceT<RoomDatabase> _roomDatabase;

		[SerializeField]
		private AssetReferenceT<CoursesDatabase> _coursesDatabase;

		[SerializeField]
		private AssetReferenceT<ArrivalMethodDatabase> _arrivalMethodDatabase;

		[SerializeField]
		private AssetReferenceT<GameItemVariationDatabase> _gameItemVariationDatabase;

		[SerializeField]
		private AssetReferenceT<SeasonDatabase> _seasonDatabase;

		[SerializeField]
		private AssetReferenceT<FloorAreaVisualOverrideDatabase> _floorAreaVisualOverrideDatabase;

		[SerializeField]
		private AssetReferenceT<FloorAreaVisualOverrideDatabase> _globalFloorAreaVisualOverrideDatabase;

		[SerializeField]
		private AssetReferenceT<HauntedRoomDatabase> _hauntedRoomDatabase;

		[SerializeField]
		private AssetReferenceT<IllnessDefinitionsDatabase> _illnessDefinitionsDatabase;

		[SerializeField]
		private AssetReferenceT<MedicalCoursePatientsConfigDatabase> _medicalCoursePatientsConfigDatabase;

		public List<AssetReferenceT<Sprite>> LoadingScreenFocusImageOverrides;

		public int PlotCount;

		public AssetReferenceT<Sprite> SandboxLevelScreenshot;

		/// <summary> Whether the level must be bought before it is played, and what offers it for sale. </summary>
		public bool RequiresPurchase;

		public PurchaseController PurchaseController;

		public AssetReferenceT<Sprite> SandboxLevelContainerScreenshot;

		public AssetReferenceAtlasedSprite LevelIcon;

		public bool ShowCreditsOnCompletion;

		/// <summary>
		/// Set by the LoadAssets coroutine before it yields. Its Result is the list handed to
		/// LoadAssets(result), and the field keeps the handle after the coroutine ends. A second
		/// LoadAssets call replaces the stored handle with the new request.
		/// </summary>
		private AsyncOperationHandle<IList<Object>> operationHandle;
	}
}
