using Unity.Entities;
using Unity.Mathematics;

namespace JALTETOR;

/// <summary>
/// Random generator of a navigation node.
/// </summary>
public struct ERNavRandom : IComponentData
{
	public Random Value;
}
