/*
 * Dynamic buffer element naming an entity with a rating; the first 32 stay in the chunk.
 */
using Unity.Entities;

namespace JALTETOR;

[InternalBufferCapacity(32)]
public struct EDBRatingFromEntity : IBufferElementData
{
	public Entity EntityWithRating;
}
