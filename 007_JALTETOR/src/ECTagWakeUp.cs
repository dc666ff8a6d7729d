using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Tag waking a graph up for aggressive ticking, with the time it started.
/// </summary>
public struct ECTagWakeUp : IComponentData
{
	public float StartTime;
}
