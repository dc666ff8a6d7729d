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
}
