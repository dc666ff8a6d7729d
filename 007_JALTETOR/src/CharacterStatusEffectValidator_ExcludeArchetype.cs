/*
 * A CharacterStatusEffectVaidator subclass set up by a single serialized archetype integer, not an
 * array. It overrides IsValid to answer for a CharacterInstance.
 */
using Il2CppDummyDll;
using MessagePack;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001284")]
public class CharacterStatusEffectValidator_ExcludeArchetype : CharacterStatusEffectVaidator
{
	/// <summary>
	/// The field holds one ID only. It is private and has no setter, so its value comes only from
	/// Unity-serialized data.
	/// </summary>
	[Token(Token = "0x4004E55")]
	[FieldOffset(Offset = "0x10")]
	[SerializeField]
	private int _archetypeID;

	[Token(Token = "0x60054A3")]
	[Address(RVA = "0x9FFC60", Offset = "0x9FE660", VA = "0x1809FFC60", Slot = "4")]
	public override bool IsValid(CharacterInstance character)
	{
		return default(bool);
	}

	[Token(Token = "0x60054A4")]
	[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
	public CharacterStatusEffectValidator_ExcludeArchetype()
	{
	}
}
