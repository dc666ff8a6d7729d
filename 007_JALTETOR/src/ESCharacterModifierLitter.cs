/*
 * Specialises the generic ESCharacterModifier_Attribute base for the ECCharacterModifier_Litter
 * component, adding only an OnCreateForCompiler override.
 */
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR;

[Token(Token = "0x2001237")]
public class ESCharacterModifierLitter : ESCharacterModifier_Attribute<ECCharacterModifier_Litter>
{
	[Token(Token = "0x6005347")]
	[Address(RVA = "0xEE1FB0", Offset = "0xEE09B0", VA = "0x180EE1FB0", Slot = "4")]
	protected override void OnCreateForCompiler()
	{
	}
}
