/*
 * A CharacterStatusEffectVaidator subclass set up by a serialized int array, _qualifications. It
 * overrides IsValid to give a yes or no answer for a given CharacterInstance.
 */
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001287")]
public class CharacterStatusEffectValidator_ExcludeWithQualification : CharacterStatusEffectVaidator
{
	/// <summary>
	/// The field is private and serialized, so it is edited in Unity and stored with the data.
	/// Nothing outside the class can write it.
	/// </summary>
	[Token(Token = "0x4004E58")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private int[] _qualifications;

	[Token(Token = "0x60054A9")]
	[Address(RVA = "0x9FFDC0", Offset = "0x9FE7C0", VA = "0x1809FFDC0", Slot = "4")]
	public override bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}

	[Token(Token = "0x60054AA")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public CharacterStatusEffectValidator_ExcludeWithQualification()
	{
	}
}
