using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// On a job's owner entity: the entity the job refers to (e.g. the room or item it is for).
/// </summary>
public struct StaffJobReferenceComponent : IComponentData
{
	public Entity Reference;
}
