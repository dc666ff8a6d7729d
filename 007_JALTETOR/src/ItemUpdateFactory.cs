using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Queues the updates item entities need after they move.
/// </summary>
public static class ItemUpdateFactory
{
	private static readonly Dictionary<Entity, UpdateTypes> _pending = new Dictionary<Entity, UpdateTypes>();

	public static void Factory(Entity entity, UpdateTypes updateType) => _pending[entity] = updateType;
}
