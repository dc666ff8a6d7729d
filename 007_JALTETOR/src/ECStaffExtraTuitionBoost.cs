/*
 * Unmanaged ECS component storing a single float time-boosted value.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECStaffExtraTuitionBoost : IComponentData
{
	public float TimeBoosted;
}
