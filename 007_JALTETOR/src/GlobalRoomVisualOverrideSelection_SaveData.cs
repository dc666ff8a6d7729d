/*
 * Save data for room visual overrides, split into a floor set and a wall set. Each set is a pair
 * of int arrays, one of room definitions and one of customisation IDs. Nothing here ties the
 * lengths of the two arrays together. In a default struct, all four arrays are null.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000B82")]
public struct GlobalRoomVisualOverrideSelection_SaveData
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x400304F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public int[] FloorOverrideRoomDefinitions;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003050")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
	public int[] FloorOverrideCustomisationIDs;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003051")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
	public int[] WallOverrideRoomDefinitions;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4003052")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public int[] WallOverrideCustomisationIDs;
}
