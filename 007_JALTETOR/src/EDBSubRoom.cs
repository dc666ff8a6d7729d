/*
 * Dynamic buffer element holding one sub-room entity reference.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBSubRoom : IBufferElementData
{
	public Entity SubRoomEntity;
}
