using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Buffer element: an entity occupying one quad of a navigation node.
/// </summary>
public struct ERQuadNodeOccupant : IBufferElementData
{
	public Entity Entity;
	public int QuadIndex;
}
