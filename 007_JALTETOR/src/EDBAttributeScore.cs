/*
 * Dynamic buffer element of one float; the first 32 elements are stored in the chunk.
 */
using Unity.Entities;

namespace JALTETOR;

[InternalBufferCapacity(32)]
public struct EDBAttributeScore : IBufferElementData
{
	public float Value;
}
