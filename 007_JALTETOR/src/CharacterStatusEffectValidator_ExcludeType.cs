/*
 * A CharacterStatusEffectVaidator subclass set up by a serialized int array, _typeIDs. It
 * overrides IsValid to give a yes or no answer for a CharacterInstance.
 */
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001286")]
public class CharacterStatusEffectValidator_ExcludeType : CharacterStatusEffectVaidator
{
	/// <summary>
	/// The field is private and marked SerializeField. Unity persists it and shows it in the
	/// inspector, while other code cannot change it.
	/// </summary>
	[Token(Token = "0x4004E57")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private int[] _typeIDs;

	[Token(Token = "0x60054A7")]
	[Address(RVA = "0x9FFCF0", Offset = "0x9FE6F0", VA = "0x1809FFCF0", Slot = "4")]
	public override bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}

	[Token(Token = "0x60054A8")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public CharacterStatusEffectValidator_ExcludeType()
	{
	}
}
