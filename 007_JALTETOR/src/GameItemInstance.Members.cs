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
}
