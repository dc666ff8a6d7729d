/*
 * Dynamic buffer element holding one member entity reference.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBCharacterClusterMember : IBufferElementData
{
	public Entity Member;
}
