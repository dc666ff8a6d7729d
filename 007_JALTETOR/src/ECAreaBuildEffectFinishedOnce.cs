using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Marks an area build effect that has finished once.
/// </summary>
public struct ECAreaBuildEffectFinishedOnce : IComponentData
{
	public bool IsFinished;
}
