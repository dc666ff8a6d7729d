using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag of an entity to be deleted; systems filter on ExecuteDeletion.
/// </summary>
public struct ECShouldBeDeleted : ISharedComponentData
{
	public bool ExecuteDeletion;
}
