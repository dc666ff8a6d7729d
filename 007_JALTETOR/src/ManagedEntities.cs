using System.Collections.Generic;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Finds the managed entity behind a game object or an entity.
/// </summary>
public class ManagedEntities
{
	/// <summary>
	/// The managed entity each item's game object belongs to.
	/// </summary>
	public static Dictionary<GameObject, ManagedEntity> Entities { get; } = new Dictionary<GameObject, ManagedEntity>();

	public static ManagedEntities StoredInstance { get; } = new ManagedEntities();

	public ManagedEntity GetManagedEntity(Entity entity) => entity.TryGetManagedRef(out ManagedEntity managedEntity) ? managedEntity : null;
}
