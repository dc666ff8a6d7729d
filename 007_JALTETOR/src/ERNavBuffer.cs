using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Buffer element: the positions of one quad of a navigation node, with the connection each leads to.
/// </summary>
public struct ERNavBuffer : IBufferElementData
{
	public Unity.Mathematics.float3[] Positions;
	public int[] HumanConnections;
}
