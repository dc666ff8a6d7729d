/*
 * Specialises the generic CharacterModifier_Attribute base for the ECCharacterModifier_Litter
 * component type, overriding only the attribute kind and the HUD entry.
 */
using System;
using System.Runtime;
using Il2CppDummyDll;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001235")]
public class CharacterModifier_Litter : CharacterModifier_Attribute<ECCharacterModifier_Litter>
{
	/// <summary>
	/// Returns default(EAttribute), the enum's zero value.
	/// </summary>
	[Token(Token = "0x17000C01")]
	public override EAttribute Type
	{
		[Token(Token = "0x600533C")]
		[Address(RVA = "0xC469B0", Offset = "0xC453B0", VA = "0x180C469B0", Slot = "11")]
		get
		{
			return default(EAttribute);
		}
	}

	/// <summary>
	/// Returns false and leaves name and icon as passed.
	/// </summary>
	[Token(Token = "0x600533D")]
	[Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
	public override bool GetHUDDisplay(ref string name, ref AssetReferenceAtlasedSprite icon)
	{
		return default(bool);
	}
}
