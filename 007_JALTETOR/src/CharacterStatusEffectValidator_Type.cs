/*
 * A CharacterStatusEffectVaidator subclass set up by a serialized int array, _typeIDs. It
 * overrides IsValid to give a yes or no answer for a CharacterInstance.
 */
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001285")]
public class CharacterStatusEffectValidator_Type : CharacterStatusEffectVaidator
{
	/// <summary>
	/// The field is private and marked SerializeField, so its values come only from
	/// Unity-serialized data.
	/// </summary>
	[Token(Token = "0x4004E56")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private int[] _typeIDs;

	[Token(Token = "0x60054A5")]
	[Address(RVA = "0x9FFEA0", Offset = "0x9FE8A0", VA = "0x1809FFEA0", Slot = "4")]
	public override bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}

	[Token(Token = "0x60054A6")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public CharacterStatusEffectValidator_Type()
	{
	}
}
