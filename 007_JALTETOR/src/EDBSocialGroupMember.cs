/*
 * Dynamic buffer element holding one social group member entity.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBSocialGroupMember : IBufferElementData
{
	public Entity Entity;
}
