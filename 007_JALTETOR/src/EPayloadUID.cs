using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The payload UID of a graph node's entity, by which saved task data finds the node again.
/// </summary>
public struct EPayloadUID : IComponentData
{
	public int Value;
}
