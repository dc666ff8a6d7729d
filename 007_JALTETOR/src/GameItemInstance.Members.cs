using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The item's names for its definition, transform and reference object, and what the environment
/// attribute visualisation reads from it.
/// </summary>
public partial class GameItemInstance
{
	private string _debugName;

	/// <summary>
	/// The campus state the item's validators check it against.
	/// </summary>
	public CampusState _campusStateAtThisTime;

	public readonly GameItemAttribute Attribute = new GameItemAttribute();

	/// <summary>
	/// The item's ID component on its entity, added with the item's ID when it has none yet.
	/// </summary>
	public GameItemIDComponent GetOrCreateGameItemIDComponent()
	{
		Unity.Entities.EntityManager entityManager = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
		if (!entityManager.HasComponent<GameItemIDComponent>(Entity))
			entityManager.AddComponentData(Entity, new GameItemIDComponent { ID = ID });
		return entityManager.GetComponentData<GameItemIDComponent>(Entity);
	}

	/// <summary>
	/// The item's own value, which the artefact valuation moves each update.
	/// </summary>
	public AttributeValue Attributes;

	public readonly System.Collections.Generic.List<CharacterModifier> CharacterModifiers = new System.Collections.Generic.List<CharacterModifier>();

	/// <summary>
	/// The name the item is logged under: set when it is made, else its definition's.
	/// </summary>
	public string DebugName
	{
		get => _debugName ?? (Definition != null ? Definition.DebugName : nameof(GameItemInstance));
		private set => _debugName = value;
	}

	public GameItemDefinition GetDefinition() => Definition;

	/// <summary>
	/// The item's reference object: the prefab its visual is made from.
	/// </summary>
	public GameObject ReferenceGameObject => Definition != null ? Definition.Prefab : null;

	/// <summary>
	/// The world rotation of the item's game object.
	/// </summary>
	public Quaternion Rotation
	{
		get => GameObjectTransform != null ? GameObjectTransform.rotation : Quaternion.identity;
		set
		{
			if (GameObjectTransform != null)
				GameObjectTransform.rotation = value;
		}
	}

	/// <summary>
	/// Which kind of object the environment attribute visualisation takes this item for.
	/// </summary>
	public GameItemEnvironmentAttributeWatcher EnvironmentAttributeWatcher { get; set; } = new GameItemEnvironmentAttributeWatcher();

	/// <summary>
	/// True for an item that advertises; it counts as advertising whatever its watcher's type.
	/// </summary>
	public bool IsAdvertising { get; set; }

	private GameItemEntity _entityEntity;

	/// <summary>
	/// The item's simulation-side state.
	/// </summary>
	public GameItemEntity EntityEntity => _entityEntity ??= new GameItemEntity(this);

	/// <summary>
	/// The index of the item's current upgrade.
	/// </summary>
	public int ItemState { get; set; }

	/// <summary>
	/// The item's child items.
	/// </summary>
	public BELLENOList<GameItemInstance> ItemList => _itemListCache;

	/// <summary>
	/// Gives the item the entity the simulation made for it.
	/// </summary>
	internal void AssignEntity(Unity.Entities.Entity entity) => Entity = entity;

	/// <summary>
	/// The upgrade whose variant the item shows, or -1 for the one its state gives.
	/// </summary>
	public int UpgradeVariantIndex { get; set; } = -1;

	/// <summary>
	/// Called after the item's position was moved on a later frame.
	/// </summary>
	public System.Action onDelayedPositionUpdate;

	/// <summary>
	/// The interactions made for each parent table, kept to be reused when the upgrade changes back.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<TagInteractionTable, GameItemInteractions> CachedInteractionsByParentUpgrades = new System.Collections.Generic.Dictionary<TagInteractionTable, GameItemInteractions>();

	private static void ReleaseOperationHandle(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<GameObject> handle)
	{
		if (handle.IsValid())
			UnityEngine.AddressableAssets.Addressables.Release(handle);
	}

	/// <summary>
	/// A new instance of a validator template, so that data gathered while validating stays with this item.
	/// </summary>
	private static ItemValidator RecreateItemValidator(ItemValidator template) => UnityEngine.Object.Instantiate(template);

	/// <summary>
	/// The receiver of the item's animation events.
	/// </summary>
	public ItemAnimationEvents AnimationController => AnimationEvents;

	/// <summary>
	/// Whether the item's precise collider is used for hits.
	/// </summary>
	public bool IsPrecisionComponentActive { get; set; }

	/// <summary>
	/// The interactions the item offers, by the index of their table entry.
	/// </summary>
	public InteractionList Interactions { get; } = new InteractionList();

	/// <summary>
	/// The item's interactions: listed by table index, and made valid or invalid with the item.
	/// </summary>
	public sealed class InteractionList : System.Collections.Generic.IEnumerable<InteractionInstance>
	{
		private readonly System.Collections.Generic.List<System.Collections.Generic.List<InteractionInstance>> _byIndex = new System.Collections.Generic.List<System.Collections.Generic.List<InteractionInstance>>();

		public void Add(int index, InteractionInstance interaction)
		{
			while (_byIndex.Count <= index)
				_byIndex.Add(new System.Collections.Generic.List<InteractionInstance>());
			_byIndex[index].Add(interaction);
		}

		/// <summary>
		/// The interactions that link the item to items outside it.
		/// </summary>
		public System.Collections.Generic.List<InteractionInstance> ExternalLinkInteractions { get; } = new System.Collections.Generic.List<InteractionInstance>();

		/// <summary>
		/// The GOOSE node shown for each interaction in the debug views, by interaction name.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, BELLENO.Core.GOOSE.Node> InteractionListDebugToGOOSE { get; } = new System.Collections.Generic.Dictionary<string, BELLENO.Core.GOOSE.Node>();

		public System.Collections.Generic.IEnumerable<InteractionInstance> ListByIndex(int index) =>
			index >= 0 && index < _byIndex.Count ? _byIndex[index] : System.Linq.Enumerable.Empty<InteractionInstance>();

		public void SetAllValid(bool valid)
		{
			foreach (InteractionInstance interaction in this)
				interaction.IsValid = valid;
		}

		public void SetAllValidNoEvents(bool valid)
		{
			foreach (InteractionInstance interaction in this)
				interaction.IsValid = valid;
		}

		public System.Collections.Generic.IEnumerator<InteractionInstance> GetEnumerator()
		{
			foreach (System.Collections.Generic.List<InteractionInstance> list in _byIndex)
				foreach (InteractionInstance interaction in list)
					yield return interaction;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>
	/// The groups an item's interactions are registered under.
	/// </summary>
	public enum InteractionGroups
	{
		Item,
	}

	private readonly System.Collections.Generic.HashSet<InteractionGroups> _registeredInteractionGroups = new System.Collections.Generic.HashSet<InteractionGroups>();

	/// <summary>
	/// The item's activity container while its activities are registered.
	/// </summary>
	public ActivityContainer RegisteredActivities { get; private set; }

	private void Register_Activities(ActivityContainer activities) => RegisteredActivities = activities;

	private void Deregister_Activities(ActivityContainer activities)
	{
		if (RegisteredActivities == activities)
			RegisteredActivities = null;
	}

	private void Register_Interactions(InteractionGroups group) => _registeredInteractionGroups.Add(group);

	private void Deregister_Interactions(InteractionGroups group) => _registeredInteractionGroups.Remove(group);

	/// <summary>
	/// Runs the item's validators at its position and marks it (and its interactions) valid or not.
	/// </summary>
	public void UpdateItemValidity()
	{
		var result = new ItemValidationManagerResult();
		SetValid(PerformAllItemValidation(ref result, LocalPosition, false), InvalidReasonDisplay);
	}

	/// <summary>
	/// Called after the item's local position was changed: moves its game object and interactions with it.
	/// </summary>
	public void LocalPositionUpdated()
	{
		SyncInteractionsECTransformsWithLocators();
	}

	/// <summary>
	/// The offset from the item's own floor area to the floor area its game object sits under (none if the same).
	/// </summary>
	private Vector3 GetOffsetForFloorAreaAndLocalPosition(FloorAreaInstance visualFloorArea)
	{
		if (visualFloorArea == null || FloorArea == null || visualFloorArea == FloorArea)
			return Vector3.zero;
		Unity.Mathematics.float3 offset = visualFloorArea.WorldOrigin - FloorArea.WorldOrigin;
		return new Vector3(offset.x, offset.y, offset.z);
	}

	/// <summary>
	/// Re-checks the item and its child items against the floor area they are now on.
	/// </summary>
	private void UpdateItemAndChildStateForFloorArea()
	{
		UpdateItemValidity();
		foreach (GameItemInstance childItem in _itemListCache)
			childItem.UpdateItemAndChildStateForFloorArea();
	}

	/// <summary>
	/// Applies the maintenance cost of a destroyed item to the staff jobs; the file shows no cost to apply.
	/// </summary>
	private void ApplyMaintenanceImpactToJobs()
	{
	}

	/// <summary>
	/// Told when an item registers: the UI refreshes the entries the predicate picks.
	/// </summary>
	public static System.Action<System.Predicate<RegistrationEntry>> onRegistered;

	/// <summary>
	/// What the UI's item entries are matched on when an item registers.
	/// </summary>
	public struct RegistrationEntry
	{
		public Unity.Entities.Entity ItemDefinitionData;
		public bool GameItemIsCraftingMachine;
	}

	/// <summary>
	/// The item definitions that saved references are looked up in.
	/// </summary>
	public sealed class AssetDatabase
	{
		public static BELLENO.Core.Serialisation.DefinitionDatabase<GameItemDefinition> GameItemDefinitions;

		public T GetAsset<T>(long id) where T : GameItemDefinition =>
			GameItemDefinitions != null && GameItemDefinitions.TryGetValue(id, out GameItemDefinition definition) ? definition as T : null;
	}

	private static readonly AssetDatabase _assetDatabase = new AssetDatabase();

	private static AssetDatabase GetDatabase() => _assetDatabase;

	/// <summary>
	/// Whether the item may be picked as a navigation waypoint.
	/// </summary>
	public sealed class ValidationComponent
	{
		public bool SelectableForNavigationWaypoints = true;
	}

	private readonly ValidationComponent _validationComponent = new ValidationComponent();

	public ValidationComponent GetValidationComponent() => _validationComponent;

	/// <summary>
	/// The interaction of the item that is closest to its parent, with the building locators it holds.
	/// </summary>
	public ParentLinkInteraction ClosestInteractionToParent { get; } = new ParentLinkInteraction();

	public sealed class ParentLinkInteraction
	{
		public System.Collections.Generic.List<LocatorGroup> Locators = new System.Collections.Generic.List<LocatorGroup> { new LocatorGroup() };
	}

	public sealed class LocatorGroup
	{
		public System.Collections.Generic.List<BuildingLocator> Locators = new System.Collections.Generic.List<BuildingLocator> { null };
	}

	/// <summary>
	/// A locator on a building, and the item whose action it belongs to.
	/// </summary>
	public class BuildingLocator : MonoBehaviour
	{
		public GameItemInstance BuildingLocatorAction;
	}

	/// <summary>
	/// True when the entity passes the filter: any entity but the filter's own owner.
	/// </summary>
	public bool FindFilterData<TData, TKey>(TKey key, EManagedEntityType entityType, TKey owner, EInteractionSharingLimitation limitation, BELLENO.Core.GOOSE.TargetFilterOptions filterOptions)
	{
		return !System.Collections.Generic.EqualityComparer<TKey>.Default.Equals(key, owner);
	}

	private SocialGroup _socialGroup;

	/// <summary>
	/// The entities that use the item together.
	/// </summary>
	public SocialGroup SocialGroup => _socialGroup ??= new SocialGroup().SetOwner(this);

	/// <summary>
	/// The build grid of the item's floor area.
	/// </summary>
	public GridData GridData => FloorArea != null ? FloorArea.GridData : null;

	/// <summary>
	/// The GOOSE node that stands for the item in node searches; null until a graph binds one.
	/// </summary>
	public BELLENO.Core.GOOSE.Node Node { get; set; }

	/// <summary>
	/// Node searches treat an item as the node that stands for it.
	/// </summary>
	public static implicit operator BELLENO.Core.GOOSE.Node(GameItemInstance item) => item?.Node;

	/// <summary>
	/// True for an item that exists and has not been destroyed.
	/// </summary>
	public static implicit operator bool(GameItemInstance item) => !(item is null) && !item.IsDestroyed;

	public GameItemFlags _flags => Definition._flags;

	/// <summary>
	/// The map heights other items may be placed at on top of this one.
	/// </summary>
	public PlaceableTileTypes PlaceableTileTypes = new PlaceableTileTypes();
	public Vector3 _TargetPosition2 { get; set; }
	public int[] _GeneralParamsInt { get; set; } = new int[1];
	public FloorAreaInstance _LinkedUnattachedSubroomTemporary { get; set; }
	/// <summary>
	/// The sub-room (floor area) a loaded item is to hold, until it is handed to the room's
	/// sub-room receiver.
	/// </summary>
	public FloorAreaInstance _DesiredSubRoom { get; set; }
	/// <summary>
	/// The entity asset the item is made from.
	/// </summary>
	public GameItemAssetReference EntityAssetRef { get; set; }
	/// <summary>
	/// The item itself as the base item the level scenario initialises.
	/// </summary>
	public GameItemInstance _BaseItem => this;
	public int _InventoryIndexRelativeToParent { get; set; }
	/// <summary>
	/// The world position the item had when it was first placed.
	/// </summary>
	public Vector3 ItemFirstPosition { get; private set; }
	/// <summary>
	/// Places a spawned item: from its local position in its floor area, or at a world position.
	/// </summary>
	public void InitialiseItemLocalSpace()
	{
		WorldPosition = FloorArea != null ? FloorArea.Position + LocalPosition : LocalPosition;
		ItemFirstPosition = WorldPosition;
	}
	public void InitialiseItem(Vector3 worldPosition)
	{
		WorldPosition = worldPosition;
		ItemFirstPosition = worldPosition;
	}
	/// <summary> The Unity objects made for the item; the first is its game object. </summary>
	public System.Runtime.CompilerServices.StrongBox<System.Runtime.CompilerServices.StrongBox<UnityEngine.Object[]>> UnityObjects
		=> new(new(new UnityEngine.Object[] { GameObject }));
	public int Id => Definition.ID;
	public string itemTypeID => Definition.InternalName;
	public BELLENO.Core.Grid.GridDirection GetDirection() => GridRotation;
	public CampusState GetCampusStateForItem() => _campusStateAtThisTime;
	public string GetItemName() => DebugName;
	public EItemType Type { get; set; }
	public EHighlightState CurrentHighlight { get; set; }
	public bool CursorModeSelectSelectable { get; set; }
	public bool CursorModeSelectSelected { get; set; }
	public bool HasThinking { get; set; }
	public Vector3 Offset { get; set; }
	public bool IsClass { get; set; }
	public bool IsPlaceable { get; set; } = true;
	public BELLENO.Core.GOOSE.Node OwnerNode { get; set; }
	public string PurchasedState => HasBeenPurchased ? "Owned" : "Unowned";
	public bool ReferenceVisualPresent => Visual != null && Visual.MainPrefabRootTransform != null;
	public bool CollidesWithNavMesh() => Definition._flags.CanHaveNavObstacle;
	public bool HasCustomisation() => Definition.Customisation?.Palette != null && Definition.Customisation.Palette.PaletteList.Count > 0;

	public enum EWardBedAssignment { None, Patient, Staff, Student }

	public EWardBedAssignment WardBed { get; set; }

	/// <summary>
	/// The item's extent on the ground plane.
	/// </summary>
	public Rect RectXZ => Rect.MinMaxRect(Bounds.Min.x, Bounds.Min.z, Bounds.Max.x, Bounds.Max.z);

	private bool _navObjectsActive;

	public bool AreNavObjectsActive() => _navObjectsActive;

	public void SetNavObjectsActive(bool active) => _navObjectsActive = active;

	/// <summary>
	/// The local nav bounds of the item's obstacles; only those that affect navigation unless all are asked for.
	/// </summary>
	public System.Collections.Generic.List<Bounds> GetNavObstacleNavBounds(bool includeAll)
	{
		var result = new System.Collections.Generic.List<Bounds>();
		if (Bounds.LocalNavBounds == null)
			return result;
		foreach (GameItemBounds.ItemBounds navBounds in Bounds.LocalNavBounds)
			if (navBounds != null && (includeAll || navBounds.AffectsNav))
				result.Add(navBounds.Bounds);
		return result;
	}

	public GameObject GetBIMObject(int level, bool testFullyVisible) => Visual != null ? Visual.gameObject : null;

	public GameObject GetBoundsDebugObject() => Visual != null && Visual.BoundsVisual != null ? Visual.BoundsVisual.gameObject : null;

	public void DestroyGameObject()
	{
		if (GameObject != null)
			UnityEngine.Object.Destroy(GameObject);
	}

	/// <summary>
	/// Removes the item from the world and destroys it.
	/// </summary>
	public void TryRemoveAndDestroy()
	{
		if (IsDestroyed)
			return;
		SetToDiscard();
		Destroy();
	}

	/// <summary>
	/// The grab points currently holding the item, by grab point ID.
	/// </summary>
	public System.Collections.Generic.HashSet<int> Grabbing { get; } = new System.Collections.Generic.HashSet<int>();

	public void AddGrabbing(int grabPointId) => Grabbing.Add(grabPointId);

	public void RemoveGrabbing(int grabPointId) => Grabbing.Remove(grabPointId);

	/// <summary>
	/// Whether the item is claimed, and whether the claim is exclusive.
	/// </summary>
	public bool IsClaimed { get; private set; }
	public bool IsClaimedExclusively { get; private set; }

	public void TryClaim(bool claim, bool exclusive)
	{
		if (IsClaimed && IsClaimedExclusively)
			return;
		IsClaimed = claim;
		IsClaimedExclusively = claim && exclusive;
	}

	public void TryUnclaim()
	{
		IsClaimed = false;
		IsClaimedExclusively = false;
	}

	public System.Collections.Generic.List<ActivitySubGroup> SubGroups { get; } = new System.Collections.Generic.List<ActivitySubGroup>();

	public void RegisterSubGroup(ActivitySubGroup subGroup)
	{
		if (!SubGroups.Contains(subGroup))
			SubGroups.Add(subGroup);
	}

	/// <summary>
	/// The material put over every room part the item belongs to (null for none).
	/// </summary>
	public Material WholeRoomMaterial { get; private set; }

	public void SetWholeRoomMaterial(Material material) => WholeRoomMaterial = material;

	/// <summary>
	/// A component of the item's entity.
	/// </summary>
	public T GetComponent<T>() where T : struct, Unity.Entities.IComponentData => BELLENO.Core.Entities.EntityManager.Active.GetComponentData<T>(Entity);

	/// <summary>
	/// The grab point extendable component on the item's game object, or null.
	/// </summary>
	public GrabPointExtendableComponent GrabPointExtendableComponent => GameObject != null ? GameObject.GetComponent<GrabPointExtendableComponent>() : null;

	/// <summary>
	/// What the item's bounds are built from: whether it is procedural, and its slope, if any.
	/// </summary>
	public sealed class ItemData
	{
		public bool ProceduralItem;

		public object SlopeData;
	}

	public ItemData Data { get; } = new ItemData();

	private readonly FloorAreaPlotItem _plotItem = new FloorAreaPlotItem();

	/// <summary>
	/// What the item's plot knows of it.
	/// </summary>
	public FloorAreaPlotItem GetPlotItem() => _plotItem;

	/// <summary>
	/// What selling the item gives back: its price, times the sell multiplier when that is allowed.
	/// </summary>
	public int GetRefundCost(bool allowSellMultiplier, float sellMultiplier, int upgradeLevel, int upgradeCount)
	{
		float refund = Cost;
		if (allowSellMultiplier)
			refund *= sellMultiplier;
		return Mathf.RoundToInt(refund);
	}

	public GameItemProperties ItemProperties { get; } = new GameItemProperties();

	public T DefinitionOf<T>() where T : class => Definition as T;

	/// <summary> Whether something at the position blocks the item; nothing is recorded as blocking yet. </summary>
	public bool IsObstructed(Vector3 position) => false;

	/// <summary> What the item was made from. </summary>
	public struct InstanceData
	{
		public GameItemDefinition Definition;
	}

	public InstanceData GetInstanceData() => new InstanceData { Definition = Definition };
	/// <summary>
	/// The item's own game object instance, holding its level-of-detail parts.
	/// </summary>
	public IndividualGameObjectInstance IndividualGameObjectInstance { get; set; }

	/// <summary>
	/// The construction material shown on every part and how far its effect has run (0 to 1).
	/// </summary>
	public Material ConstructionMaterial { get; private set; }
	public float ConstructionProgress { get; private set; }

	public void SetMaterialOnAllParts(Material material, float progress)
	{
		ConstructionMaterial = material;
		ConstructionProgress = progress;
	}

	/// <summary> How the item looks for the ground under it: it doesn't. </summary>
	public GroundSearchType GetGroundSearchType() => GroundSearchType.GROUND_SEARCH_NONE;

	/// <summary> The referenced point of interest placed at the item's world pose. </summary>
	public PathPointOfInterest PathPOIGetWorldPoint(PointOfInterestRef pointOfInterest) =>
		new PathPointOfInterest { _point = WorldPosition, _rot = Rotation, _type = pointOfInterest != null ? pointOfInterest._type : 0 };

	/// <summary> The item as an owner of transport areas (null when it owns none). </summary>
	public ITransportAreaInstanceOwner CastToITransportAreaInstanceOwner() => this as ITransportAreaInstanceOwner;

	/// <summary> The secondary items fed into this item. </summary>
	private readonly System.Collections.Generic.List<SecondaryItemInstance> _inputs = new System.Collections.Generic.List<SecondaryItemInstance>();

	public int GetInputCount() => _inputs.Count;

	public SecondaryItemInstance GetInputInstance(int index) => _inputs[index];

	/// <summary> Set when the item's room is closed: the item is out of use. </summary>
	public bool IsDisabled { get; set; }
}
