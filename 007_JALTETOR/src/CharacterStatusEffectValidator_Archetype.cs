/*
 * A CharacterStatusEffectVaidator subclass that is set up by one serialized int array,
 * _archetypes, and overrides IsValid to give a yes or no answer for a CharacterInstance.
 */
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001283")]
public class CharacterStatusEffectValidator_Archetype : CharacterStatusEffectVaidator
{
	/// <summary>
	/// The field is private but marked SerializeField, so Unity saves it with the owning data and
	/// shows it in the inspector. Other code has no way to set it.
	/// </summary>
	[Token(Token = "0x4004E54")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private int[] _archetypes;

	[Token(Token = "0x60054A1")]
	[Address(RVA = "0x9FFB40", Offset = "0x9FE540", VA = "0x1809FFB40", Slot = "4")]
	public override bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}

	[Token(Token = "0x60054A2")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public CharacterStatusEffectValidator_Archetype()
	{
	}
}
