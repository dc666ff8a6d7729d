/*
 * Save data for haunted rooms: a single array of HauntedRoomSaveData entries, which is null in a
 * default struct.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000EA0")]
public struct HauntedRoomManagerSaveData
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4003EAF")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public global::JALTETOR.HauntedRoomSaveData[] Rooms;
}
