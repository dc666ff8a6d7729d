using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// This is ECS component data for an entity, and Amount is its only field.
/// </summary>
public struct MachineComponent : IComponentData
{
	public int Amount;
}
