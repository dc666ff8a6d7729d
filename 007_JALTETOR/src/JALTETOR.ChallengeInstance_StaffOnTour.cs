/*
 * Runs a challenge tied to one StaffInstance, held in Staff, with a float tour timer and an int
 * outcome score as its own state. UpdateChallenge receives elapsed time on each call, and
 * DurationInSeconds and IsOnTour are private read-only values available to it. Save and
 * RestoreFromSave exchange a ChallengeSaveData, and ChallengeStaffOnTourSaveData carries a float
 * time, an int staff ID and an int score that match this class's fields.
 */
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using BELLENO.Core;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2000D1C")]
public partial class ChallengeInstance_StaffOnTour : Challenge
{
	/// <summary>
	/// A float, matching TimeOnTour in ChallengeStaffOnTourSaveData, so the value moves between the
	/// two without conversion.
	/// </summary>
	[Token(Token = "0x40036A5")]
	[FieldOffset(Offset = "0xD0")]
	private float _timeOnTour;

	/// <summary>
	/// An int matching OutcomeScore in the save record; CalculateChallengeScore also returns an
	/// int.
	/// </summary>
	[Token(Token = "0x40036A6")]
	[FieldOffset(Offset = "0xD4")]
	private int _outcomeScore;

	[Token(Token = "0x170008BF")]
	public Challenge_StaffOnTour DefinitionStaffOnTour
	{
		[Token(Token = "0x6003BD4")]
		[Address(RVA = "0x1661210", Offset = "0x165FC10", VA = "0x181661210")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008C0")]
	private float DurationInSeconds
	{
		[Token(Token = "0x6003BD5")]
		[Address(RVA = "0x1661280", Offset = "0x165FC80", VA = "0x181661280")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008C1")]
	private bool IsOnTour
	{
		[Token(Token = "0x6003BD6")]
		[Address(RVA = "0x16612C0", Offset = "0x165FCC0", VA = "0x1816612C0")]
		get
		{
			return default;
		}
	}

	/// <summary>
	/// Auto-property with a public get and a private set, so only this class can change which
	/// StaffInstance it holds.
	/// </summary>
	[Token(Token = "0x170008C2")]
	public StaffInstance Staff
	{
		[Token(Token = "0x6003BD7")]
		[Address(RVA = "0xA56F60", Offset = "0xA55960", VA = "0x180A56F60")]
		get;
		[Token(Token = "0x6003BD8")]
		[Address(RVA = "0xA56F70", Offset = "0xA55970", VA = "0x180A56F70")]
		private set;
	}

	[Token(Token = "0x6003BDA")]
	[Address(RVA = "0x16613D0", Offset = "0x165FDD0", VA = "0x1816613D0", Slot = "33")]
	protected override void OnChallengeStarted()
	{
	}

	[Token(Token = "0x6003BDB")]
	[Address(RVA = "0x1661700", Offset = "0x1660100", VA = "0x181661700", Slot = "5")]
	public override void Destroy()
	{
	}

	/// <summary>
	/// Returns a StaffInstance, the type Staff holds, and being private it can be run only from
	/// inside this class.
	/// </summary>
	[Token(Token = "0x6003BDC")]
	[Address(RVA = "0x1661A00", Offset = "0x1660400", VA = "0x181661A00")]
	private StaffInstance SelectStaff()
	{
		return default;
	}

	/// <summary>
	/// Protected override taking the elapsed time as a float, the same type as _timeOnTour and
	/// DurationInSeconds, so they can be compared without conversion.
	/// </summary>
	[Token(Token = "0x6003BDD")]
	[Address(RVA = "0x1661FF0", Offset = "0x16609F0", VA = "0x181661FF0", Slot = "38")]
	protected override void UpdateChallenge(float timeDelta)
	{
	}

	[Token(Token = "0x6003BDE")]
	[Address(RVA = "0x1662110", Offset = "0x1660B10", VA = "0x181662110", Slot = "39")]
	public override string GetSummaryText()
	{
		return default;
	}

	[Token(Token = "0x6003BDF")]
	[Address(RVA = "0x16622A0", Offset = "0x1660CA0", VA = "0x1816622A0", Slot = "40")]
	public override AssetReferenceAtlasedSprite GetSummaryIcon()
	{
		return default;
	}

	[Token(Token = "0x6003BE0")]
	[Address(RVA = "0x16622D0", Offset = "0x1660CD0", VA = "0x1816622D0", Slot = "41")]
	public override ChallengeSaveData Save()
	{
		return default;
	}

	[Token(Token = "0x6003BE1")]
	[Address(RVA = "0x1662380", Offset = "0x1660D80", VA = "0x181662380", Slot = "42")]
	public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities)
	{
	}

	[Token(Token = "0x6003BE2")]
	[Address(RVA = "0x1662640", Offset = "0x1661040", VA = "0x181662640", Slot = "44")]
	public override bool RelatesTo(Entity entity)
	{
		return default;
	}

	[Token(Token = "0x6003BE3")]
	[Address(RVA = "0x1662670", Offset = "0x1661070", VA = "0x181662670")]
	private void ReturnToCampus()
	{
	}

	/// <summary>
	/// Takes the same Arrived event type as the patient challenge's handler of the same name.
	/// </summary>
	[Token(Token = "0x6003BE4")]
	[Address(RVA = "0x1662930", Offset = "0x1661330", VA = "0x181662930")]
	private void OnArrived(CharacterEvents.Character.Arrived e)
	{
	}

	[Token(Token = "0x6003BE5")]
	[Address(RVA = "0x1662A90", Offset = "0x1661490", VA = "0x181662A90", Slot = "32")]
	public override int CalculateChallengeScore()
	{
		return default;
	}

	[Token(Token = "0x6003BE6")]
	[Address(RVA = "0x1662AA0", Offset = "0x16614A0", VA = "0x181662AA0", Slot = "28")]
	public override void OnUISelect()
	{
	}
}
