using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// The system that runs the graphs' control blocks; the activity tasks expect it in the world.
/// </summary>
public class SDBControlBlockExecutors : SystemBase
{
	protected override void OnUpdate()
	{
	}
}
