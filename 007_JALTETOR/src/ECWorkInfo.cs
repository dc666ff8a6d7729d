/*
 * Unmanaged ECS component storing one integer job id.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECWorkInfo : IComponentData
{
	public int JobID;
}
