/*
 * Unmanaged ECS component storing a single float trigger time.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECStaffCharisma : IComponentData
{
	public float TriggerTime;
}
