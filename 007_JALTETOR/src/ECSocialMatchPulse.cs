/*
 * Unmanaged ECS component with two float timers, a float threshold and two integer ids.
 */
using Unity.Entities;

namespace JALTETOR;

public struct ECSocialMatchPulse : IComponentData
{
	public float PulseTime;

	public float CurrentTime;

	public float MinNeed;

	public int DefinitionID;

	public int HackID;
}
