/*
 * Contract for anything that has an integer ID and holds character modifiers, which it returns as
 * an array.
 */
namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200120A")]
public interface ICharacterModifierContainer
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x600528E")]
	int GetID();

	[Il2CppDummyDll.TokenAttribute(Token = "0x600528F")]
	global::JALTETOR.CharacterModifier[] GetCharacterModifiers();
}
