/*
 * Save data holding two int arrays, ghost IDs and boss weakness objective IDs. In a default
 * struct, both arrays are null.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200093B")]
public struct GhostManagerSaveData
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x400242B")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public int[] GhostIDs;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400242C")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
	public int[] BossWeaknessObjectiveID;
}
