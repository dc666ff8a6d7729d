/*
 * Dynamic buffer element of one interaction entity; five fit in the chunk before heap storage.
 */
using Unity.Entities;

namespace JALTETOR;

[InternalBufferCapacity(5)]
public struct EDBInteraction : IBufferElementData
{
	public Entity Interaction;
}
