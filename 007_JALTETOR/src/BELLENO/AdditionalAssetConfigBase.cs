/*
 * Holds an editable set of Addressables references to content databases, manager configs, staff
 * job types, teleport animations, a remix challenge database and level configs, on a
 * ScriptableObjectWithID asset. Loading and unloading come in two pairs. A virtual pair takes a
 * level config and an animation database, and subclasses may override it. A non-virtual pair takes
 * a metagame config. Each pair has its own handle field for a list of loaded objects, so level and
 * metagame loads are tracked apart.
 */
using System.Collections;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO
{
	public class AdditionalAssetConfigBase : ScriptableObjectWithID
	{
		/// <summary>
		/// Private fields marked SerializeField are stored and edited by Unity while staying hidden
		/// from other classes. Each AssetReferenceT names an addressable asset of that type without
		/// loading it.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<CoursesLiteDatabase> _courseLiteDatabase;

		[SerializeField]
		private AssetReferenceT<ResearchProjectLiteDatabase> _researchLiteDatabase;

		[SerializeField]
		private AssetReferenceT<ObjectiveDatabase> _objectiveDatabase;

		[SerializeField]
		private AssetReferenceT<SkipStateManagerConfig> _skipStates;

		[SerializeField]
		private AssetReferenceT<RoomTypeDatabase> _roomTypeDatabase;

		/// <summary>
		/// Career goals and game item lists are lists of references rather than one database
		/// reference, so any number of entries can be assigned.
		/// </summary>
		[SerializeField]
		private List<AssetReferenceT<CareerGoalDefinition>> _careerGoals;

		[SerializeField]
		private List<AssetReferenceT<GameItemList>> _gameItemLists;

		[SerializeField]
		private AssetReferenceT<RoomDatabase> _roomDatabase;

		[SerializeField]
		private AssetReferenceT<CoursesDatabase> _courseDatabase;

		[SerializeField]
		private AssetReferenceT<ResearchProjectDatabase> _researchDatabase;

		[SerializeField]
		private AssetReferenceT<CampusEventDefinitionDatabase> _eventDatabase;

		[SerializeField]
		private AssetReferenceT<QualificationDatabase> _qualificationDatabase;

		[SerializeField]
		private AssetReferenceT<GameItemVariationDatabase> _gameItemVarationDatabase;

		[SerializeField]
		private AssetReferenceT<GraphDatabase> _graphDatabase;

		[SerializeField]
		private AssetReferenceT<AnimationDefinitionDatabase> _animationDatabase;

		[SerializeField]
		private AssetReferenceT<AnimationDefinitionExtensionDatabase> _animationExtensionDatabase;

		[SerializeField]
		private AssetReferenceT<FloorAreaVisualOverrideDatabase> _floorAreaVisualOverrideDatabase;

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
		private AssetReferenceT<HauntedRoomDatabase> _hauntedRoomDatabase;

		[SerializeField]
		private AssetReferenceT<MedicalCoursePatientsConfigDatabase> _medicalCoursePatientsConfigDatabase;

		[SerializeField]
		private AssetReferenceT<IllnessDefinitionsDatabase> _illnessDefinitionsDatabase;

		[SerializeField]
		private AssetReferenceT<MarketingDatabase> _marketingDatabase;

		[SerializeField]
		private AssetReferenceT<ArrivalMethodDatabase> _arrivalMethodDatabase;

		[SerializeField]
		private AssetReferenceT<SeasonDatabase> _seasonDatabase;

		[SerializeField]
		private AssetReferenceT<ClubDatabase> _clubDatabase;

		[SerializeField]
		private AssetReferenceT<DLCResearchManagerConfig> _researchManagerConfig;

		[SerializeField]
		private AssetReferenceT<DLCStaffVisualOverridesConfig> _staffVisualOverridesConfig;

		/// <summary>
		/// This field and the next two share one config type. Only the field name ties each to
		/// teacher, janitor or assistant applicants, so the inspector assignment decides which one
		/// is used.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<JobApplicantWeightedQualificationsConfig> _jobApplicantWeightedQualificationsTeacherConfig;

		[SerializeField]
		private AssetReferenceT<JobApplicantWeightedQualificationsConfig> _jobApplicantWeightedQualificationsJanitorConfig;

		[SerializeField]
		private AssetReferenceT<JobApplicantWeightedQualificationsConfig> _jobApplicantWeightedQualificationsAssistantConfig;

		[SerializeField]
		private AssetReferenceT<StatusIconManagerConfig> _statusIconManagerConfig;

		/// <summary>
		/// The three job-type reference arrays line up by role with the three StaffJobType arrays
		/// declared below.
		/// </summary>
		[SerializeField]
		private AssetReferenceT<StaffJobType>[] _jobTypesAssistant;

		[SerializeField]
		private AssetReferenceT<StaffJobType>[] _jobTypesJanitor;

		[SerializeField]
		private AssetReferenceT<StaffJobType>[] _jobTypesTeacher;

		[SerializeField]
		private List<AssetReferenceT<LoopAnimationDefinition>> _teleportAnims;

		/// <summary>
		/// Being public, this field is serialised by Unity without SerializeField, and other
		/// classes can read or replace it.
		/// </summary>
		public AssetReferenceT<RemixChallengeConfigDatabase> RemixChallengeConfigDatabase;

		/// <summary>
		/// One entry for each level this config contributes.
		/// </summary>
		public AssetReferenceLevelConfig[] Levels;

		/// <summary>
		/// These arrays are not serialised. They hold StaffJobType objects rather than references,
		/// so they can only be filled in code.
		/// </summary>
		private StaffJobType[] _jobTypesAssistantAssets;
		private StaffJobType[] _jobTypesJanitorAssets;
		private StaffJobType[] _jobTypesTeacherAssets;

		/// <summary>
		/// Getter-only auto-properties can be assigned only during construction.
		/// </summary>
		private bool HasDependencies { get; }

		private IEnumerable Dependencies { get; }

		private bool HasMetagameDependencies { get; }

		private IEnumerable MetagameDependencies { get; }

		/// <summary>
		/// Virtual, so a subclass can supply its own level-time loading. This base body returns
		/// null instead of an enumerator.
		/// </summary>
		public virtual IEnumerator LoadAssets(LevelConfig levelConfig, AnimationDefinitionDatabase animationsDatabase) { return null; }

		/// <summary>
		/// The base body does nothing. It takes the same arguments as the level-time LoadAssets so
		/// the two can be paired.
		/// </summary>
		public virtual void UnloadAssets(LevelConfig levelConfig, AnimationDefinitionDatabase animationsDatabase) { }

		/// <summary>
		/// Handle for the level-time load. It is kept apart from the metagame handle below.
		/// </summary>
		private AsyncOperationHandle<IList<Object>> operationHandle;

		/// <summary>
		/// Overload for the metagame. It is not virtual, so subclasses cannot replace it, and this
		/// body returns null.
		/// </summary>
		public IEnumerator LoadAssets(MetagameConfig config) { return null; }

		/// <summary>
		/// Handle for the metagame load. It is separate from the level-time handle, so one load's
		/// handle does not overwrite the other's.
		/// </summary>
		private AsyncOperationHandle<IList<Object>> metagameOperationHandle;

		/// <summary>
		/// The metagame counterpart of the unload above, with an empty body.
		/// </summary>
		public void UnloadAssets(MetagameConfig config) { }
	}
}
