using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR;

public partial class RoomDefinition : EntityDefinition, IKudoshUnlockable, IUnlockable, IObjectWithID, IFilterableItem, ISortableItem, IHasLiteDefinition, IValidateData
{
	/// <summary> Kinds of room, combined as flags to pick rooms out of a list. </summary>
	[System.Flags]
	public enum Filter
	{
		None = 0,
		DepositExit = 1 << 0,
		TechRoom = 1 << 1,
		ExtraRoom = 1 << 2,
		Playroom = 1 << 3
	}

	/// <summary> The kinds this room is, for filtering. </summary>
	public Filter FilterEnum;

	public EHealthcareRoomType HealthcareRoomType;

	public RoomLiteDefinition LiteDefinition
	{
		get
		{
			return null;
		}
	}

	public LocalisedString LocalisedName { get; }

	public FacilityDefinition Facility { get; set; }

	public AssetReferenceAtlasedSprite Icon { get; }

	public RoomType Type { get; }

	public int Kudosh
	{
		get
		{
			int result;
			result = 0;
			return result;
		}
	}

	public int Cost
	{
		get
		{
			int result;
			result = 0;
			return result;
		}
	}

	public GameItemDefinition DefaultItem { get; }

	public override string DisplayName
	{
		get
		{
			return null;
		}
	}

	public string DisplayNamePlural(int count)
	{
		return null;
	}

	public bool ShouldUseConstructionOverTime
	{
		get
		{
			bool result;
			result = default(bool);
			return result;
		}
	}

	public RequiredItem GetRequiredItem(GameItemDefinition definition)
	{
		return default(RequiredItem);
	}

	public bool IsRequiredItem(GameItemDefinition itemDefinition)
	{
		bool result;
		result = default(bool);
		return result;
	}

	public LocalisedString NameToFilter { get; }

	public List<ItemsListFilterBase> GetFilters()
	{
		return null;
	}

	public ItemLevelFilter[] GetLevelFilters()
	{
		return null;
	}

	public int KudoshCost()
	{
		int result;
		result = default(int);
		return result;
	}

	public int TotalCost
	{
		get
		{
			int result;
			result = default(int);
			return result;
		}
	}

	public IUnlockable.EType GetUnlockType()
	{
		return default(IUnlockable.EType);
	}

	public string ValidationText { get; set; }

	private string GetSortingName()
	{
		return null;
	}

	public LogLevel ValidationLevel { get; set; }

	public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}

	/// <summary>
	/// The student kinds that use this room.
	/// </summary>
	public List<StudentArchetypeDefinition> StudentTypes = new List<StudentArchetypeDefinition>();

	/// <summary>
	/// The prestige the room aims for, and how much the room and each item weigh in it.
	/// </summary>
	public int PrestigeTarget;
	public int PrestigeWeight;
	public int PrestigeItemWeight;

	/// <summary>
	/// The room configs of this definition as the running game uses them.
	/// </summary>
	public IEnumerable<RuntimeRoomConfig> GetRooms()
	{
		yield return new RuntimeRoomConfig(this);
	}

	public RoomDefinition()
	{
	}

	/// <summary>
	/// Private but serialized, so the reference is set on the asset rather than in code.
	/// </summary>
	[SerializeField]
	private RoomLiteDefinition _liteDefinition;

	/// <summary>
	/// Unity saves public fields by name; renaming any field below loses the values stored in
	/// existing room assets unless FormerlySerializedAs keeps the old name.
	/// </summary>
	public LocalisedString NameWhenBuilt;

	public bool DisplayNameCount;

	public LocalisedString Description;

	public LocalisedString LongDescription;

	public FunctionalDescriptor[] FunctionalDescriptors;

	public FloorAreaDefinition FloorAreaDefinition;

	public bool HasTimetable;

	public bool HasTimetableWithEvents;

	public bool RequiresTeacher;

	public bool IsRemixOnly;

	public bool HasQueue;

	public int MaxQueueLength;

	public int QueueWarningThreshold;

	/// <summary>
	/// SerializeReference stores the concrete subclass of RoomQueueSort with the asset, so a
	/// derived sort type survives reload; a plain field would keep only base-class data.
	/// </summary>
	[SerializeReference]
	public RoomQueueSort QueueSort;

	public bool InitiallyAvailable;

	public int BaseCapacity;

	public bool ShowCapacityOnBuildUI;

	public int MinCellSizeX;

	public int MinCellSizeY;

	public float PrestigePerExtraCell;

	public int MaxPrestigePerCell;

	public float CapacityPerCell;

	public float CapacityWarningPercentage;

	public float FloorHeightOffset;

	public bool UseConstructionOverTime;

	public bool UseConstructionEffect;

	public float CellConstructionCost;

	public float MinConstructWork;

	public StaffJobDefinitionConstruction ConstructionJob;

	public int MaxConstructionJobs;

	/// <summary>
	/// Cost of the room before its cells; below zero when the room has none.
	/// </summary>
	public int BaseCost;

	public int CostPerCell;

	public int AdditionalCostPerCell;

	public int NumCellsThresholdForAdditionalCost;

	public float RefundMultiplier;

	public bool AllowMainAreaMove;

	public bool AllowBlueprintAreaMove;

	public bool AllowRenovations;

	public bool AllowRenovationRemoveTiles;

	public bool AllowCustomisation;

	public bool AllowSharedWindows;

	public bool DisallowSelling;

	public bool DisallowCopying;

	public bool DisallowTemplating;

	public bool DisallowEditing;

	public bool DisallowPlacement;

	public bool DisallowBeingBuiltUpon;

	/// <summary>
	/// Unity serializes both allow and deny lists even when empty, so an asset can leave either one
	/// empty.
	/// </summary>
	public List<FloorAreaInstance.Type> _canPlaceInFloorAreaTypes;

	public List<FloorAreaInstance.Type> _cantPlaceInFloorAreaTypes;

	/// <summary>
	/// These hold room type IDs as ints, not RoomType references, so the IDs in assets must match
	/// the room types they refer to.
	/// </summary>
	public int[] CanPlaceInRoomTypes;

	public int[] CantPlaceInRoomTypes;

	/// <summary>
	/// The room types this room can be built inside, as self-study looks for a place to put it.
	/// </summary>
	public List<RoomType> ValidParentRoomTypes = new List<RoomType>();

	public bool AllowCourseSelection;

	public bool HidePermissionsInHUD;

	public RoomPermission[] Permissions;

	public RoomPermission[] DisabledPermissions;

	public bool AllowRoomClosure;

	/// <summary>
	/// SerializeReference lets the list hold mixed RoomModifier subclasses, each saved with its own
	/// type.
	/// </summary>
	[SerializeReference]
	public List<RoomModifier> ClosedModifiers;

	public float UniversityLevelPoints;

	public float UniversityLevelPointsPerPrestigeLevel;

	/// <summary>
	/// RequiredItem is a Serializable class, so each entry's DefaultItem and Items are stored
	/// inline in this asset.
	/// </summary>
	public RequiredItem[] RequiredItems;

	public GameItemList[] RecommendedItemsList;

	public GameItemDefinition[] RequiredWorkingItems;

	/// <summary>
	/// Unity matches serialized data by field name, so the old name is kept as an alias; renaming
	/// this field without an alias would drop the assigned item from existing assets.
	/// </summary>
	[FormerlySerializedAs("_defaultItem")]
	[SerializeField]
	private GameItemDefinition _defaultItem;

	public int DefaultSortOrder;

	public List<ItemsListFilterBase> ListFilters;

	public ActivityDefinition[] Activities;

	/// <summary>
	/// Default visual IDs are long while the override arrays are int, so a value above int range
	/// cannot be used as an override.
	/// </summary>
	public long WallVisualDefaultID;

	public long FloorVisualDefaultID;

	public int[] WallVisualOverrideIDs;

	public int[] FloorVisualOverrideIDs;

	public string AmbientSFXEventLow;

	public string AmbientSFXEventMed;

	public string AmbientSFXEventHigh;

	public string TannoyMaintenanceAudioEvent;

	private int _totalCost;

	/// <summary>
	/// Whether plots of this room are kept in saves; non-saveable plots are rebuilt from the
	/// level scenario on every load.
	/// </summary>
	public bool IsSaveable = true;

	/// <summary>
	/// The level definition file a room needs loaded with it, or null.
	/// </summary>
	public string RequiredRoomsLevelDefinitionInclusionFilename;

	/// <summary>
	/// The room's size in cells, its minimum cell size.
	/// </summary>
	public Vector2Int Size => new Vector2Int(MinCellSizeX, MinCellSizeY);
}
