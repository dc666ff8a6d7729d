/*
 * Unmanaged ECS component storing a single float trigger time.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECStaffInspiration : IComponentData
{
	public float TriggerTime;
}
