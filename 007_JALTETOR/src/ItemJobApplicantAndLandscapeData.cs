using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Localisation;
using BELLENO.Core.Rendering;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;

namespace JALTETOR {
	public enum ItemModConfigVersion
	{
		/// <summary>
		/// The value 0 is also the default of an unset field, so a config that never had its
		/// version written reads as Unversioned.
		/// </summary>
		Unversioned = 0,
		InitialVersion = 1,
		RefactorOfMeshAssetReferences = 2,
		RefactorToRemoveMaterials = 3,
		RefactorToRemoveAssetRefMaterials = 4,
		/// <summary>
		/// This member marks the end of the range: the newest real version is this value minus one
		/// (4), and a check against it stays correct when a new version is inserted before it.
		/// </summary>
		OnePastLatest = 5,
	}
	// Namespace: JALTETOR
	[Serializable]
	public struct ItemModMaintenanceMatDef
	{
		// Fields
		public List<AssetReferenceT<Material>> MaterialRepaired; // 0x0
		/// <summary>
		/// This list and MaterialRepaired are separate lists, one for the broken state and one for
		/// the repaired state.
		/// </summary>
		public List<AssetReferenceT<Material>> MaterialBroken; // 0x8
		public List<Material> MaterialRepairedList; // 0x10
		public List<Material> MaterialBrokenList; // 0x18
		public List<BELLENOMaterialData> MaterialsDataRepaired; // 0x20
		public List<BELLENOMaterialData> MaterialsDataBroken; // 0x28
	}
	// Namespace: JALTETOR
	[Serializable]
	public struct ItemModMeshDef
	{
		// Fields
		public string MeshName; // 0x0
		public bool HideMeshInGame; // 0x8
		public AssetReferenceGameObject Mesh; // 0x10
		public AssetReferenceT<Mesh> MeshReference; // 0x18
		public List<AssetReferenceT<Material>> Materials; // 0x20
		public List<Material> MaterialList; // 0x28
		public List<BELLENOMaterialData> MaterialsData; // 0x30
	}
	// Namespace: JALTETOR
	public class ItemModSpec : ScriptableObject
	{
		// Fields
		public List<ModSpecRoomType> RoomTypes; // 0x18
		public List<ModSpecCourseType> CourseTypes; // 0x20
		public List<ItemModSpecData> ItemModSpecs; // 0x28
	}
	// Namespace: JALTETOR
	[Serializable]
	public struct ItemModSpecData
	{
		// Fields
		public int ItemDefID; // 0x0
		public string ItemName; // 0x8
		public int ItemCost; // 0x10
		public int ItemKudoshCost; // 0x14
		public List<ItemMeshInfo> ItemMeshInfos; // 0x18
		/// <summary>
		/// This flag marks whether CustomisationVariationSpecData holds real data. When it is false
		/// the struct field still exists and holds its default value.
		/// </summary>
		public bool HasCustomisationVariation; // 0x20
		/// <summary>
		/// This flag marks whether RandomVariationSpecData holds real data, in the same way.
		/// </summary>
		public bool HasRandomVariation; // 0x21
		public ItemVariationModSpecData CustomisationVariationSpecData; // 0x28
		public ItemVariationModSpecData RandomVariationSpecData; // 0x38
		public List<string> ItemFilters; // 0x48
		public bool HasMaintenanceMaterialComponent; // 0x50
		public List<EnvironmentAttributeModSpecData> EnvironmentAttributes; // 0x58
		public List<RoomModifierPowerModSpecData> RoomPowerModifiers; // 0x60
		/// <summary>
		/// This flag marks whether RoomCapacityModifier applies. The struct is always present, even
		/// when the flag is false.
		/// </summary>
		public bool HasRoomCapacityModifier; // 0x68
		public CapacityModSpecData RoomCapacityModifier; // 0x6C
		/// <summary>
		/// This flag marks whether MaintenanceReduceXPModifier applies.
		/// </summary>
		public bool HasMaintenanceReduceXPModifier; // 0x74
		public MaintenanceReduceXPModSpecData MaintenanceReduceXPModifier; // 0x78
		public List<int> CanBePlacedIn; // 0x80
		public List<int> CantBePlacedIn; // 0x88
		public List<string> LevelFilters; // 0x90
	}
	// Namespace: JALTETOR
	[Serializable]
	public struct ItemModTextureDef
	{
		// Fields
		public string MeshName; // 0x0
		public AssetReferenceT<Texture> Texture; // 0x8
	}
	// Namespace: JALTETOR
	public class ItemMovedIntoAreaData
	{
		// Fields
		public GameItemInstance _item; // 0x10
		public FloorAreaInstance _originalParentArea; // 0x18
		public Vector3 _localPosition; // 0x20
		public float _localRotation; // 0x2C
	}
	// Namespace: JALTETOR
	public class ItemMovedOutOfAreaData
	{
		// Fields
		public GameItemInstance _item; // 0x10
	}
	// Namespace: JALTETOR
	public class ItemReachabilityHubPoint : MonoBehaviour
	{
		// Fields
		public bool IgnoreInteractionPoints; // 0x18
		public bool ForceUseAlways; // 0x19
		public float OverrideNavMeshMaxDistance; // 0x1C
	}
	// Namespace: JALTETOR
	public struct ItemSaveData
	{
		// Fields
		public int Id; // 0x0
		/// <summary>
		/// A long, while Id and ArchetypeDefinitionID are ints, so this field is wider than the
		/// other IDs in the record.
		/// </summary>
		public long DefinitionID; // 0x8
		public int ArchetypeDefinitionID; // 0x10
		public int OwningRoomId; // 0x14
		public int GeneralIntParam; // 0x18
		public int CustomisationSwatchIndex; // 0x1C
		public int PlotLayerCreatedIn; // 0x20
		public Vector3 LocalPosition; // 0x24
		public float LocalRotation; // 0x30
		/// <summary>
		/// Nullable, so an item without maintenance state saves no maintenance data rather than a
		/// default value.
		/// </summary>
		public MaintenanceData? Maintenance; // 0x34
		/// <summary>
		/// Nullable, so only items that carry an artefact save one.
		/// </summary>
		public ECArtefact? Artefact; // 0x4C
		public int ParentID; // 0x68
		public int ChildIndex; // 0x6C
		public InteractionSaveData[] Interactions; // 0x70
		public InteractionLocatorSaveData[] InteractionLocators; // 0x78
		/// <summary>
		/// Nullable, so only procedurally built items carry builder data.
		/// </summary>
		public ProceduralBuilderSaveData? ProceduralBuilder; // 0x80
		public int UpgradeLevel; // 0x9C
		public bool IsExcludedFromCloning; // 0xA0
		public bool ItemUndiscovered; // 0xA1
		public bool LoadedFromScenario; // 0xA2
		public bool IgnoreItemValidation; // 0xA3
		public EStatusIcon StatusIcon; // 0xA4
		public bool CreatedProxyComponents; // 0xA8
		public bool IsCampusEventProp; // 0xA9
	}
	// Namespace: JALTETOR
	public struct ItemSocialGroupSaveData
	{
		// Fields
		public int ID; // 0x0
		/// <summary>
		/// Each entry is an int identifier of a member of this social group.
		/// </summary>
		public int[] Members; // 0x8
		public bool LockItem; // 0x10
	}
	// Namespace: JALTETOR
	public class ItemSpawnLimitCategory : ScriptableObjectWithID
	{
		// Fields
		public int MaxCount; // 0x20

		public static ItemSpawnLimitCategory NONE;
	}
	// Namespace: JALTETOR
	public class ItemSpawnLimitsConfig : ScriptableObjectWithID
	{
		// Fields
		public int TriggerCautionCount; // 0x20
		public LocalisedString CautionMessage; // 0x28
		public int TriggerWarningCount; // 0x38
		public MessagePopupDefinition WarningMessage; // 0x40
		public ItemSpawnLimitCategory[] Categories; // 0x48

		private Dictionary<ItemSpawnLimitCategory, int> _countMaxLimits;

		/// <summary>
		/// Each category's MaxCount, by category; built from Categories on first use.
		/// </summary>
		public Dictionary<ItemSpawnLimitCategory, int> CountMaxLimits
		{
			get
			{
				if (_countMaxLimits == null)
				{
					_countMaxLimits = new Dictionary<ItemSpawnLimitCategory, int>();
					if (Categories != null)
					{
						foreach (ItemSpawnLimitCategory category in Categories)
						{
							if (category != null)
								_countMaxLimits[category] = category.MaxCount;
						}
					}
				}
				return _countMaxLimits;
			}
		}
	}
	// Namespace: JALTETOR
	public struct ItemUpgradeSaveData
	{
		// Fields
		public int ItemID; // 0x0
		public float Progress; // 0x4
		public int JobInstanceID; // 0x8
	}
	// Namespace: JALTETOR
	public enum ItemValidationMode
	{
		ConsiderInteractionReachability = 0,
		ConsiderPlotWallSegmentCollisions = 1,
		ConsiderProceduralItemOverlaps = 2,
		CampusMigration = 3,
		ListInvalidItems = 4,
	}
	// Namespace: JALTETOR
	[Serializable]
	public struct ItemVariationModSpecData
	{
		// Fields
		public int VariationItemDefID; // 0x0
		public List<ItemMeshInfo> ItemMeshInfos; // 0x8
	}
	// Namespace: JALTETOR
	public struct JobApplicantPoolSaveData
	{
		// Fields
		public int StaffArchetypeAssetID; // 0x0
		public float NextApplicantTime; // 0x4
		public float RemoveApplicantTime; // 0x8
		public DynamicArray<JobApplicantSaveData> Applicants; // 0x10
	}
	// Namespace: JALTETOR
	public class JobApplicantQualificationsConfig : ScriptableObjectWithID
	{
		// Fields
		public JobApplicantQualificationsConfig.QualificationLevel[] QualificationLevels; // 0x20
		// Namespace: JALTETOR
		[Serializable]
		public class QualificationLevel
		{
			// Fields
			public QualificationDefinition Qualification; // 0x10
			public int MaxLevel; // 0x18
		}
	}
	// Namespace: JALTETOR
	public struct JobApplicantSaveData
	{
		// Fields
		public ESex Sex; // 0x0
		public CharacterNameSaveData CharacterName; // 0x8
		public int Salary; // 0x20
		public int StaffDefinitionAssetID; // 0x24
		public DynamicArray<QualificationSaveData> Qualifications; // 0x28
		public DynamicArray<int> TraitsDefinitionAssetIDs; // 0x38
		public CharacterAppearanceSaveData Appearance; // 0x48
		public float ApplicationTime; // 0x78
	}
	// Namespace: JALTETOR
	public struct JobApplicantsSaveData
	{
		// Fields
		public DynamicArray<JobApplicantPoolSaveData> Pools; // 0x0
		public DynamicArray<int> QualificationDefinitionAssetIDs; // 0x10
	}
	// Namespace: JALTETOR
	public class LandscapeCellAttributeMap : LandscapeCellMap<LandscapeCellAttributeMap.Attributes>
	{
		/// <summary>
		/// Flag values combine bitwise, so a cell can carry several attributes at once, for example
		/// 4 | 512 = 516 for a cell that has no terrain and is out of bounds. No member has the
		/// value 1 or 0, so a cell with no attributes stores 0.
		/// </summary>
		[Flags]
		public enum Attributes
		{
			None = 0,
			RequiresStraightEdgedNeighbors = 2,
			HasNoTerrain = 4,
			IgnoreBlends = 8,
			RequiresTerrainBlend = 16,
			RequiresPavementBlend = 32,
			IsPavingCurvedEdge = 64,
			IsPavingDiagonalEdge = 128,
			IsBoundary = 256,
			IsOutOfBounds = 512,
			IsDigSite = 1024,
		}

		public LandscapeCellAttributeMap() { }

		public LandscapeCellAttributeMap(BELLENO.Core.Grid.GridCoord min, BELLENO.Core.Grid.GridCoord max) : base(min, max) { }
	}
	// Namespace: JALTETOR
	public struct LandscapeNavSourceMeshInfo
	{
		// Fields
		public Mesh Mesh; // 0x0
		public int NavAreaType; // 0x8
	}
	// Namespace: JALTETOR
	public struct LandscapeSaveData
	{
		// Fields
		public int[,] TerrainMap; // 0x0
		public int[,] ObjectMap; // 0x8
		/// <summary>
		/// This stores a whole Attributes combination per cell, so test it with a bitwise AND
		/// rather than with equality.
		/// </summary>
		public LandscapeCellAttributeMap.Attributes[,] AttributeMap; // 0x10
		public int[,] RandomMap; // 0x18
	}
	// Namespace: JALTETOR
	[Serializable]
	public abstract class LandscapeToolFunctionDefinition
	{
		// Fields
		public string Name; // 0x10
	}
}
