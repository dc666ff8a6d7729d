using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// A staff member on a break: the energy the break gives back each second, and whether a volunteer was spawned.
/// </summary>
public struct ECOnBreakComponent : IComponentData
{
	public float energyCostPerSecondAtBreak;
	public bool volunteerSpawned;
}
