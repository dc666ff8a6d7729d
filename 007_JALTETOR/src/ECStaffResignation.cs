/*
 * Unmanaged ECS component keeping current and previous resignation states, a float countdown and
 * two flags.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECStaffResignation : IComponentData
{
	public EResignationState CurrentState;

	public EResignationState PreviousState;

	public float Countdown;

	public bool Resigned;

	public bool HadResigned;
}
