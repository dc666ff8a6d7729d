/*
 * A Unity asset class built on ScriptableObjectWithID that stores an integer DefinitionID and a
 * male and a female LocalisedString name. It implements ILiteDefinition and IEquatable, and the
 * IEquatable comparison takes a CharacterStatusEffectDefinitionValidInInteraction, not this class.
 * The ID is reachable two ways: through the public field, and through an explicit interface
 * property that is a separate member.
 */
using System;
using JALTETOR.UI;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001280")]
public class CharacterStatusEffectLiteDefinitionValidInInteraction : ScriptableObjectWithID, IEquatable<CharacterStatusEffectDefinitionValidInInteraction>, ILiteDefinition
{
	[Token(Token = "0x4004E4E")]
	[FieldOffset(Offset = "0x20")]
	public int DefinitionID;

	[Token(Token = "0x4004E4F")]
	[FieldOffset(Offset = "0x28")]
	public LocalisedString LocalisedNameMale;

	[Token(Token = "0x4004E50")]
	[FieldOffset(Offset = "0x38")]
	public LocalisedString LocalisedNameFemale;

	/// <summary>
	/// This explicit implementation is only reachable through an ILiteDefinition reference. Code
	/// that holds the concrete class reads the public DefinitionID field instead, so a change to
	/// one member does not reach the other.
	/// </summary>
	[Token(Token = "0x17000C3F")]
	int ILiteDefinition.DefinitionID
	{
		[Token(Token = "0x6005498")]
		[Address(RVA = "0x7E29B0", Offset = "0x7E13B0", VA = "0x1807E29B0", Slot = "7")]
		get
		{
			return default(int);
		}
		[Token(Token = "0x6005499")]
		[Address(RVA = "0x7E29C0", Offset = "0x7E13C0", VA = "0x1807E29C0", Slot = "8")]
		set
		{
		}
	}

	/// <summary>
	/// The parameter type is CharacterStatusEffectDefinitionValidInInteraction, so this method
	/// compares across two different classes rather than between two instances of this one.
	/// </summary>
	[Token(Token = "0x6005497")]
	[Address(RVA = "0x9FF900", Offset = "0x9FE300", VA = "0x1809FF900", Slot = "6")]
	public bool Equals(CharacterStatusEffectDefinitionValidInInteraction other)
	{
		return default(bool);
	}
}
