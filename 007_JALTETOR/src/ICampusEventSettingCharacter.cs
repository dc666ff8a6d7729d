/*
 * Contract for a campus event setting that works with characters. IsValidFor tests a single
 * character, and GetCharacters adds characters to a list the caller supplies.
 */
using System.Collections.Generic;
using Unity;
using UnityEngine;
using BELLENO;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x20008AF")]
public interface ICampusEventSettingCharacter
{
	// Methods
	[Il2CppDummyDll.TokenAttribute(Token = "0x6001F62")]
	bool IsValidFor(global::JALTETOR.CharacterInstance character);

	[Il2CppDummyDll.TokenAttribute(Token = "0x6001F63")]
	void GetCharacters(global::System.Collections.Generic.List<global::JALTETOR.CharacterInstance> characters);
}
