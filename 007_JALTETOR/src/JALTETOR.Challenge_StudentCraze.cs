/*
 * Design-time settings for a challenge with summary text and icons, a float PercentToApply, an int
 * array of archetypes and an int personal goal definition. CreateChallenge returns the runtime
 * Challenge; unlike the staff-tour definition, this class declares no ValidateDataInternal
 * override.
 */
using System.Runtime.InteropServices;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2000D1E")]
public class Challenge_StudentCraze : ChallengeDefinition
{
	[Token(Token = "0x40036A9")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x100")]
	public LocalisedString LocSummary;

	[Token(Token = "0x40036AA")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x110")]
	public Sprite IconSummary;

	[Token(Token = "0x40036AB")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x118")]
	public AssetReferenceAtlasedSprite IconSummaryReference;

	[Token(Token = "0x40036AC")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x120")]
	public float PercentToApply;

	/// <summary>
	/// An array field may be null or empty and may repeat values, so code that reads it must handle
	/// all three cases.
	/// </summary>
	[Token(Token = "0x40036AD")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x128")]
	public int[] Archetypes;

	[Token(Token = "0x40036AE")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x130")]
	public int PersonalGoalDefinition;

	/// <summary>
	/// As in the staff-tour definition, id may be omitted and then arrives as null.
	/// </summary>
	[Token(Token = "0x6003BE8")]
	[Address(RVA = "0xE6CE00", Offset = "0xE6B800", VA = "0x180E6CE00", Slot = "15")]
	public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, [Optional] int? id)
	{
		return default;
	}

	[Token(Token = "0x6003BE9")]
	[Address(RVA = "0xE6CE90", Offset = "0xE6B890", VA = "0x180E6CE90")]
	public Challenge_StudentCraze()
	{
	}
}
