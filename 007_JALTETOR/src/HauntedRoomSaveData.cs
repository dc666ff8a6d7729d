/*
 * Save data for one haunted room. It holds the room ID, the ID of its haunting definition, the
 * current level, the IDs of the characters affected and the saved state of each effect.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000E97")]
public struct HauntedRoomSaveData
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E91")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public int RoomID;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E92")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
	public int DefinitionID;

	/// <summary>
	/// Stored as a float to match the float LevelRate and MaxLevel on the definition, so partial
	/// progress is kept.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E93")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
	public float Level;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E94")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	public int[] CharactersEffected;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003E95")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public global::JALTETOR.HauntedEffect.SaveData[] Effects;
}
