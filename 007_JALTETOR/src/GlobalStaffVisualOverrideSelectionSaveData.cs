/*
 * Save data storing one integer visual override selection for each of three staff roles: teacher,
 * assistant and janitor. A default struct holds zero for all three.
 */
using Unity;
using UnityEngine;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200093F")]
public struct GlobalStaffVisualOverrideSelectionSaveData
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x400243D")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
	public int TeacherMod;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400243E")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
	public int AssistantMod;

	[Il2CppDummyDll.TokenAttribute(Token = "0x400243F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
	public int JanitorMod;
}
