using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Buffer element holding the random state of a graph.
/// </summary>
public struct EDBRandom : IBufferElementData
{
	public Unity.Mathematics.Random Value;
}
