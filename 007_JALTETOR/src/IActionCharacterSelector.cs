/*
 * Contract for choosing one character for an action; Select returns the chosen CharacterInstance.
 */
using BELLENO;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20014DA")]
public interface IActionCharacterSelector
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x6005EEE")]
	global::JALTETOR.CharacterInstance Select();
}
