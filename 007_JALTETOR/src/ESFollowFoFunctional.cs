using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Collects the entities whose ECFunctional state changed, through ECFunctional.Changed, for the
/// current update; the list starts empty at each update.
/// </summary>
public class ESFollowFoFunctional : SystemBase
{
	private readonly List<Entity> _changed = new List<Entity>();

	public IReadOnlyList<Entity> Changed => _changed;

	public void OnEntityChange(Entity entity)
	{
		_changed.Add(entity);
	}

	public void OnEntityChange(Entity entity, EntityCommandBuffer commandBuffer)
	{
		_changed.Add(entity);
	}

	public void OnEntityChange(Entity entity, EntityCommandBuffer commandBuffer, ComponentDataFromEntity<ECFunctional> functionalComponents)
	{
		_changed.Add(entity);
	}

	public void OnEntityChange(Entity entity, int index, EntityCommandBuffer.ParallelWriter commandBuffer)
	{
		_changed.Add(entity);
	}

	protected override void OnUpdate()
	{
		_changed.Clear();
	}
}
