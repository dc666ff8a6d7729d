/*
 * A Unity asset class built on ScriptableObjectWithID that holds an integer DefinitionID and a
 * male and a female LocalisedString name. It implements ILiteDefinition and IEquatable against
 * CharacterStatusEffectDefinitionValidInRoom, and also exposes the ID through a separate explicit
 * interface property.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2001281")]
public class CharacterStatusEffectLiteDefinitionValidInRoom : ScriptableObjectWithID, IEquatable<CharacterStatusEffectDefinitionValidInRoom>, ILiteDefinition
{
	[Token(Token = "0x4004E51")]
	[FieldOffset(Offset = "0x20")]
	public int DefinitionID;

	/// <summary>
	/// FormerlySerializedAs lets Unity load data that an asset stored under another field name into
	/// this field. Removing the attribute would leave such data unread.
	/// </summary>
	[Token(Token = "0x4004E52")]
	[FieldOffset(Offset = "0x28")]
	[Attribute(Name = "FormerlySerializedAsAttribute", RVA = "0x106D90", Offset = "0x106390")]
	public LocalisedString LocalisedNameMale;

	[Token(Token = "0x4004E53")]
	[FieldOffset(Offset = "0x38")]
	public LocalisedString LocalisedNameFemale;

	/// <summary>
	/// This property is reachable only through an ILiteDefinition reference, and it is a different
	/// member from the public DefinitionID field.
	/// </summary>
	[Token(Token = "0x17000C40")]
	int ILiteDefinition.DefinitionID
	{
		[Token(Token = "0x600549C")]
		[Address(RVA = "0x7E29B0", Offset = "0x7E13B0", VA = "0x1807E29B0", Slot = "7")]
		get
		{
			return default(int);
		}
		[Token(Token = "0x600549D")]
		[Address(RVA = "0x7E29C0", Offset = "0x7E13C0", VA = "0x1807E29C0", Slot = "8")]
		set
		{
		}
	}

	[Token(Token = "0x600549B")]
	[Address(RVA = "0x9FFA20", Offset = "0x9FE420", VA = "0x1809FFA20", Slot = "6")]
	public bool Equals(CharacterStatusEffectDefinitionValidInRoom other)
	{
		return default(bool);
	}
}
