using System.Collections.Generic;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The simulation-side state of a game item: its entity, its child items' entities, and how it moves.
/// </summary>
public class GameItemEntity
{
	private readonly BELLENO.Core.Entities.ManagedEntity _owner;

	public GameItemEntity(BELLENO.Core.Entities.ManagedEntity owner)
	{
		_owner = owner;
	}

	public Entity Entity => _owner != null ? _owner.Entity : Entity.Null;
	public bool IsNull => Entity == Entity.Null;
	public bool Exists => !IsNull && Entity.Exists();

	public List<GameItemEntity> ItemsChildren { get; } = new List<GameItemEntity>();
	public WaypointList FollowingWaypoints { get; } = new WaypointList();
	public Dictionary<Entity, Entity> ProxyEntityMap { get; } = new Dictionary<Entity, Entity>();

	public Entity FloorArea { get; set; }
	public Entity Carrier { get; set; }
	public bool LockedToParentBase { get; set; }
	public bool IsVisible { get; set; } = true;
	public bool IsWaypoint { get; set; }
	public bool IsMoving { get; set; }
	public float Velocity { get; set; }
	public float Acceleration { get; set; }
	public float Direction { get; set; }
	public float Rotation { get; set; }
	public int CharacterInteractingCount { get; set; }
	public bool IsCharacterInteractingCountGreaterThanZero => CharacterInteractingCount > 0;

	/// <summary>
	/// True for the entity of an interaction that belongs to a child item.
	/// </summary>
	public bool IsChildItemInteraction { get; set; }

	public void RemoveFollowingWaypoint(Entity waypoint) => FollowingWaypoints.Remove(waypoint);

	/// <summary>
	/// The animation variables last applied to the item and its cluster.
	/// </summary>
	public Dictionary<string, float> AnimationVariables { get; } = new Dictionary<string, float>();

	/// <summary>
	/// Applies the variable changes to the item (and, unless told to skip them, its child items).
	/// </summary>
	public void SafeClusterApplyVariableChangeEvent(type_VariableData variableData, bool skipChildren)
	{
		if (IsNull)
		{
			return;
		}
		foreach (KeyValuePair<string, float> pair in variableData.Values)
		{
			AnimationVariables[pair.Key] = pair.Value;
		}
		if (skipChildren)
		{
			return;
		}
		foreach (GameItemEntity child in ItemsChildren)
		{
			child.SafeClusterApplyVariableChangeEvent(variableData, true);
		}
	}

	public bool HasComponentData<T>() where T : struct => !IsNull && BELLENO.Core.Entities.EntityManager.Active.HasComponent<T>(Entity);

	public void WriteComponentData<T>(T data) where T : struct, IComponentData => Entity.AddComponentDataSafe(data);

	public DynamicBuffer<T> ReadData<T>() where T : struct, IBufferElementData => Entity.GetBuffer<T>();

	/// <summary>
	/// The entities an item follows, in order.
	/// </summary>
	public class WaypointList : List<Entity>
	{
		public Entity Get(int index) => this[index];
	}
}
