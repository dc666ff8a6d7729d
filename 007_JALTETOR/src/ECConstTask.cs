using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The constant part of a graph's task: the entity that holds the task.
/// </summary>
public struct ECConstTask : IComponentData
{
	public Entity TaskEntity;
}
