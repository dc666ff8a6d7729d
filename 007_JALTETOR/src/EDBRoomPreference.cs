/*
 * Dynamic buffer element of a room type id, a float preference and a sex.
 */
using Unity.Entities;

namespace JALTETOR;

public struct EDBRoomPreference : IBufferElementData
{
	public int RoomType;

	public float Preference;

	public ESex Sex;
}
