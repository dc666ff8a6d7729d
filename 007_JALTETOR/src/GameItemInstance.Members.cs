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

	/// <summary>
	/// The name the item is logged under: set when it is made, else its definition's.
	/// </summary>
	public string DebugName
	{
		get => _debugName ?? (Definition != null ? Definition.DebugName : nameof(GameItemInstance));
		private set => _debugName = value;
	}

	public GameItemDefinition ItemDefinition => Definition;

	public GameItemDefinition GetDefinition() => Definition;

	/// <summary>
	/// The transform of the item's game object.
	/// </summary>
	public Transform transform => GameObjectTransform;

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
}
