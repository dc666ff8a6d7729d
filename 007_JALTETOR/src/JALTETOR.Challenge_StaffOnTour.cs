/*
 * Design-time settings for the staff-tour challenge: summary text and icons, a duration in whole
 * days, two SimpleCurveEvaluator curves, and values naming a staff type, a qualification, a
 * leaving reason and an arrival method. CreateChallenge returns a runtime Challenge given an
 * owner, an event flag and an optional id, and ValidateDataInternal receives a UnityEngine.Object
 * asset.
 */
using System.Runtime.InteropServices;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2000D1B")]
public class Challenge_StaffOnTour : ChallengeDefinition
{
	[Token(Token = "0x400369B")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x100")]
	public LocalisedString LocSummary;

	[Token(Token = "0x400369C")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x110")]
	public Sprite IconSummary;

	/// <summary>
	/// The icon is held both as a direct Sprite and as an AssetReferenceAtlasedSprite;
	/// GetSummaryIcon on the instance returns the latter type.
	/// </summary>
	[Token(Token = "0x400369D")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x118")]
	public AssetReferenceAtlasedSprite IconSummaryReference;

	/// <summary>
	/// Whole days in an int, while the instance's DurationInSeconds is a float.
	/// </summary>
	[Token(Token = "0x400369E")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x120")]
	public int DurationOnTourInDays;

	[Token(Token = "0x400369F")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x124")]
	public SimpleCurveEvaluator QualificationLevelCurve;

	[Token(Token = "0x40036A0")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x13C")]
	public SimpleCurveEvaluator ChanceOfCriticalFailureCurve;

	[Token(Token = "0x40036A1")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x154")]
	public ECLeavingCampus.EReason Reason;

	[Token(Token = "0x40036A2")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x158")]
	public StaffType StaffType;

	[Token(Token = "0x40036A3")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x160")]
	public int Qualification;

	[Token(Token = "0x40036A4")]
	[Il2CppDummyDll.FieldOffset(Offset = "0x164")]
	public int ArrivalMethod;

	/// <summary>
	/// With [Optional] and no default value, C# callers may omit id, and it then arrives as null.
	/// </summary>
	[Token(Token = "0x6003BD1")]
	[Address(RVA = "0xE6CAD0", Offset = "0xE6B4D0", VA = "0x180E6CAD0", Slot = "15")]
	public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, [Optional] int? id)
	{
		return default;
	}

	/// <summary>
	/// Object resolves to UnityEngine.Object here, since the file imports UnityEngine and not
	/// System.
	/// </summary>
	[Token(Token = "0x6003BD2")]
	[Address(RVA = "0xE6CBD0", Offset = "0xE6B5D0", VA = "0x180E6CBD0", Slot = "14")]
	public override void ValidateDataInternal(bool withRuntimeLog, Object asset)
	{
	}

	[Token(Token = "0x6003BD3")]
	[Address(RVA = "0xE6CC90", Offset = "0xE6B690", VA = "0x180E6CC90")]
	public Challenge_StaffOnTour()
	{
	}
}
