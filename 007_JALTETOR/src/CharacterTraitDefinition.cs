/*
 * A trait asset that bundles display data with rules. The display data covers male and female
 * short names and descriptions, a tooltip icon given as a Sprite and as an addressable reference,
 * an effect type and a HUD flag. The rules cover excluded traits, two polymorphic condition
 * arrays, character modifiers, allowed staff types and personal goal lists. Its methods answer
 * whether the trait can join a HashSet of traits, is active for a character, can be removed from
 * one, and suits a StaffType. The class also implements ICharacterModifierContainer.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001291")]
public class CharacterTraitDefinition : ScriptableObjectWithID, ICharacterModifierContainer
{
	[Token(Token = "0x4004E66")]
	[FieldOffset(Offset = "0x20")]
	public LocalisedString ShortNameMale;

	[Token(Token = "0x4004E67")]
	[FieldOffset(Offset = "0x30")]
	public LocalisedString ShortNameFemale;

	[Token(Token = "0x4004E68")]
	[FieldOffset(Offset = "0x40")]
	public LocalisedString DescriptionMale;

	[Token(Token = "0x4004E69")]
	[FieldOffset(Offset = "0x50")]
	public LocalisedString DescriptionFemale;

	[Token(Token = "0x4004E6A")]
	[FieldOffset(Offset = "0x60")]
	public Sprite TooltipIcon;

	[Token(Token = "0x4004E6B")]
	[FieldOffset(Offset = "0x68")]
	public AssetReferenceAtlasedSprite TooltipIconReference;

	[Token(Token = "0x4004E6C")]
	[FieldOffset(Offset = "0x70")]
	public ETypeOfEffect EffectType;

	[Token(Token = "0x4004E6D")]
	[FieldOffset(Offset = "0x74")]
	public bool DisplayInHUD;

	/// <summary>
	/// The array holds references to other CharacterTraitDefinition assets, the same element type
	/// that CanAdd receives in its HashSet.
	/// </summary>
	[Token(Token = "0x4004E6E")]
	[FieldOffset(Offset = "0x78")]
	public CharacterTraitDefinition[] MutuallyExclusive;

	/// <summary>
	/// SerializeReference makes Unity store each element with its concrete type, so one array can
	/// mix subclasses such as CharacterTraitCondition_Attribute and
	/// CharacterTraitCondition_TimePassed. Plain serialization would keep only base-class data.
	/// </summary>
	[Token(Token = "0x4004E6F")]
	[FieldOffset(Offset = "0x80")]
	[SerializeReference]
	public CharacterTraitCondition[] Conditions;

	/// <summary>
	/// This is a second, independent condition array with the same polymorphic storage. It is kept
	/// apart from Conditions, so editing one list leaves the other unchanged.
	/// </summary>
	[Token(Token = "0x4004E70")]
	[FieldOffset(Offset = "0x88")]
	[SerializeReference]
	public CharacterTraitCondition[] RemoveConditions;

	/// <summary>
	/// The array is also stored by reference, so it can hold CharacterModifier subclasses.
	/// GetCharacterModifiers returns this same array type.
	/// </summary>
	[Token(Token = "0x4004E71")]
	[FieldOffset(Offset = "0x90")]
	[SerializeReference]
	public CharacterModifier[] Modifiers;

	[Token(Token = "0x4004E72")]
	[FieldOffset(Offset = "0x98")]
	public StaffType[] ValidStaffTypes;

	[Token(Token = "0x4004E73")]
	[FieldOffset(Offset = "0xA0")]
	public PersonalGoalsList[] PersonalGoals;

	/// <summary>
	/// The male and female fields come in pairs, and callers pass an ESex here instead of choosing
	/// a field themselves.
	/// </summary>
	[Token(Token = "0x60054B9")]
	[Address(RVA = "0xA004D0", Offset = "0x9FEED0", VA = "0x180A004D0")]
	public LocalisedString GetShortName(ESex sex)
	{
		return default(LocalisedString);
	}

	[Token(Token = "0x60054BA")]
	[Address(RVA = "0xA004F0", Offset = "0x9FEEF0", VA = "0x180A004F0")]
	public LocalisedString GetDescription(ESex sex)
	{
		return default(LocalisedString);
	}

	/// <summary>
	/// The method takes a HashSet of trait definitions rather than a character, so it can be asked
	/// before any CharacterInstance is involved.
	/// </summary>
	[Token(Token = "0x60054BB")]
	[Address(RVA = "0xA00510", Offset = "0x9FEF10", VA = "0x180A00510")]
	public bool CanAdd(HashSet<CharacterTraitDefinition> traits)
	{
		return default(bool);
	}

	[Token(Token = "0x60054BC")]
	[Address(RVA = "0xA005E0", Offset = "0x9FEFE0", VA = "0x180A005E0")]
	public bool IsActive(CharacterInstance character)
	{
		return default(bool);
	}

	[Token(Token = "0x60054BD")]
	[Address(RVA = "0xA00600", Offset = "0x9FF000", VA = "0x180A00600")]
	public bool CanRemove(CharacterInstance character)
	{
		return default(bool);
	}

	/// <summary>
	/// The method is static, so it works only on the character and the array it is given. This
	/// class holds two CharacterTraitCondition arrays that fit its second parameter.
	/// </summary>
	[Token(Token = "0x60054BE")]
	[Address(RVA = "0xA00620", Offset = "0x9FF020", VA = "0x180A00620")]
	private static bool CheckConditions(CharacterInstance character, CharacterTraitCondition[] conditions)
	{
		return default(bool);
	}

	/// <summary>
	/// The method takes one StaffType, the same element type as the ValidStaffTypes array.
	/// </summary>
	[Token(Token = "0x60054BF")]
	[Address(RVA = "0xA006D0", Offset = "0x9FF0D0", VA = "0x180A006D0")]
	public bool IsValidFor(StaffType staffType)
	{
		return default(bool);
	}

	[Token(Token = "0x60054C0")]
	[Address(RVA = "0x7E2A10", Offset = "0x7E1410", VA = "0x1807E2A10", Slot = "6")]
	public int GetID()
	{
		return default(int);
	}

	[Token(Token = "0x60054C1")]
	[Address(RVA = "0x7B70B0", Offset = "0x7B5AB0", VA = "0x1807B70B0", Slot = "7")]
	public CharacterModifier[] GetCharacterModifiers()
	{
		return null;
	}

	[Token(Token = "0x60054C2")]
	[Address(RVA = "0x7ED610", Offset = "0x7EC010", VA = "0x1807ED610", Slot = "8")]
	public string GetCharacterModifierContainerDisplayName()
	{
		return null;
	}

	/// <summary>
	/// These are public, plain-string and untyped-reference fields with no localisation. Unity
	/// serializes them because they are public, and they sit apart from the localised name pairs
	/// and from the TooltipIcon fields.
	/// </summary>
	public string Effects;
	public AssetReferenceT<Sprite> Icon;
	public string Name;
}
