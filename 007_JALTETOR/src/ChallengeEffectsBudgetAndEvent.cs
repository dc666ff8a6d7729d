/*
 * Declares game challenge data: two challenge effect definitions, a budget challenge, and an event
 * challenge. Each effect definition nests a private Instance type that is built from the
 * definition and handed out through the Create override as a base ChallengeEffectInstance. Each
 * challenge pairs a ChallengeDefinition subclass, whose CreateChallenge override yields a
 * Challenge, with a ChallengeSaveData subclass holding the fields kept across saves. The budget
 * challenge also has three serializable IBudgetStat classes, each exposing a single float through
 * Get.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Effect definition whose settings are private serialized fields, so they can be set on the
	/// asset but not from outside the class.
	/// </summary>
	[Token(Token = "0x2000CEA")]
	public class ChallengeEffect_StatusEffect : ChallengeEffect
	{
		[Token(Token = "0x40035D8")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private bool SelectRandomStudents;

		/// <summary>
		/// Lower bound of a pair with MaxPercentOfStudents. Both are ints, so only whole
		/// percentages can be stored.
		/// </summary>
		[Token(Token = "0x40035D9")]
		[FieldOffset(Offset = "0x14")]
		[SerializeField]
		private int MinPercentOfStudents;

		[Token(Token = "0x40035DA")]
		[FieldOffset(Offset = "0x18")]
		[SerializeField]
		private int MaxPercentOfStudents;

		/// <summary>
		/// Status effects are listed as plain ints rather than object references.
		/// </summary>
		[Token(Token = "0x40035DB")]
		[FieldOffset(Offset = "0x20")]
		[SerializeField]
		private int[] StatusEffects;

		/// <summary>
		/// Private, so outside code only ever sees this type through the base
		/// ChallengeEffectInstance returned by Create.
		/// </summary>
		[Token(Token = "0x2000CEB")]
		private class Instance : ChallengeEffectInstance
		{
			[Token(Token = "0x6003ADD")]
			[Address(RVA = "0xFE8680", Offset = "0xFE7080", VA = "0x180FE8680")]
			public Instance(ChallengeEffect_StatusEffect definition)
			{

			}
		}

		/// <summary>
		/// Override of the base factory. It takes the owning challenge and the bIsRestoringFromSave
		/// flag, and returns the result typed as the base instance.
		/// </summary>
		[Token(Token = "0x6003ADA")]
		[Address(RVA = "0x164CDD0", Offset = "0x164B7D0", VA = "0x18164CDD0", Slot = "4")]
		public override ChallengeEffectInstance Create(Challenge challenge, bool bIsRestoringFromSave)
		{
			return default(ChallengeEffectInstance);
		}

		/// <summary>
		/// Override that receives an IValidateData sink, a withRuntimeLog switch and the asset
		/// being checked.
		/// </summary>
		[Token(Token = "0x6003ADB")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
		public override void ValidateData(IValidateData validateData, bool withRuntimeLog, UnityEngine.Object asset)
		{

		}

		[Token(Token = "0x6003ADC")]
		[Address(RVA = "0x164CE30", Offset = "0x164B830", VA = "0x18164CE30")]
		public ChallengeEffect_StatusEffect()
		{

		}
	}

	/// <summary>
	/// Effect definition holding a serialized list of announcement strings. Like the status effect,
	/// it builds a private nested Instance.
	/// </summary>
	[Token(Token = "0x2000CEC")]
	public class ChallengeEffect_Tannoy : ChallengeEffect
	{
		[Token(Token = "0x40035DC")]
		[FieldOffset(Offset = "0x10")]
		[SerializeField]
		private string[] Announcements;

		/// <summary>
		/// Constructed only from within ChallengeEffect_Tannoy, because the type is private.
		/// </summary>
		[Token(Token = "0x2000CED")]
		private class Instance : ChallengeEffectInstance
		{
			[Token(Token = "0x6003AE1")]
			[Address(RVA = "0xFE8BE0", Offset = "0xFE75E0", VA = "0x180FE8BE0")]
			public Instance(ChallengeEffect_Tannoy definition)
			{

			}
		}

		[Token(Token = "0x6003ADE")]
		[Address(RVA = "0x164CE40", Offset = "0x164B840", VA = "0x18164CE40", Slot = "4")]
		public override ChallengeEffectInstance Create(Challenge challenge, bool bIsRestoringFromSave)
		{
			return default(ChallengeEffectInstance);
		}

		[Token(Token = "0x6003ADF")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
		public override void ValidateData(IValidateData validateData, bool withRuntimeLog, UnityEngine.Object asset)
		{

		}

		[Token(Token = "0x6003AE0")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public ChallengeEffect_Tannoy()
		{

		}
	}

	/// <summary>
	/// Save payload for the budget challenge. Its fields match ChallengeInstance_Budget's
	/// LastBudget, PotentialBudget, BudgetPercent, DaysTilPayment and NextPaymentMonth properties
	/// by name and type, and AverageStats matches the _averageStats array.
	/// </summary>
	[Token(Token = "0x2000CEF")]
	public class ChallengeBudgetSaveData : ChallengeSaveData
	{
		/// <summary>
		/// A float, so a partial day can be stored.
		/// </summary>
		[Token(Token = "0x40035E1")]
		[FieldOffset(Offset = "0x28")]
		public float DaysTilPayment;

		/// <summary>
		/// Budgets are longs, giving a far wider range than the int StudentBudget in the
		/// definition.
		/// </summary>
		[Token(Token = "0x40035E2")]
		[FieldOffset(Offset = "0x30")]
		public long PotentialBudget;

		[Token(Token = "0x40035E3")]
		[FieldOffset(Offset = "0x38")]
		public long LastBudget;

		[Token(Token = "0x40035E4")]
		[FieldOffset(Offset = "0x40")]
		public float BudgetPercent;

		/// <summary>
		/// Stored as a plain array even though the instance exposes it as IList&lt;float&gt;.
		/// </summary>
		[Token(Token = "0x40035E5")]
		[FieldOffset(Offset = "0x48")]
		public float[] AverageStats;

		[Token(Token = "0x40035E6")]
		[FieldOffset(Offset = "0x50")]
		public int NextPaymentMonth;

		[Token(Token = "0x6003AE3")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public ChallengeBudgetSaveData()
		{

		}
	}

	/// <summary>
	/// Designer asset describing a budget challenge. CreateChallenge turns it into a runtime
	/// Challenge.
	/// </summary>
	[Token(Token = "0x2000CF0")]
	public class Challenge_Budget : ChallengeDefinition
	{
		[Token(Token = "0x40035E7")]
		[FieldOffset(Offset = "0x100")]
		public LocalisedString LocSummary;

		[Token(Token = "0x40035E8")]
		[FieldOffset(Offset = "0x110")]
		public Sprite IconSummary;

		[Token(Token = "0x40035E9")]
		[FieldOffset(Offset = "0x118")]
		public AssetReferenceAtlasedSprite IconSummaryReference;

		/// <summary>
		/// An int, while the runtime budget values are longs.
		/// </summary>
		[Token(Token = "0x40035EA")]
		[FieldOffset(Offset = "0x120")]
		public int StudentBudget;

		/// <summary>
		/// Lower bound of a float pair with MaxBudgetPercent; both share the float type of the
		/// instance's BudgetPercent.
		/// </summary>
		[Token(Token = "0x40035EB")]
		[FieldOffset(Offset = "0x124")]
		public float MinBudgetPercent;

		[Token(Token = "0x40035EC")]
		[FieldOffset(Offset = "0x128")]
		public float MaxBudgetPercent;

		[Token(Token = "0x40035ED")]
		[FieldOffset(Offset = "0x130")]
		public LocalisedString AdvisorMessage;

		/// <summary>
		/// Entries are edited on the asset as a list.
		/// </summary>
		[Token(Token = "0x40035EE")]
		[FieldOffset(Offset = "0x140")]
		public List<ChallengeBudgetEntry> Stats;

		/// <summary>
		/// The id parameter carries OptionalAttribute, so C# callers may leave it out; it then
		/// arrives as null, the default of int?.
		/// </summary>
		[Token(Token = "0x6003AE4")]
		[Address(RVA = "0xE6B840", Offset = "0xE6A240", VA = "0x180E6B840", Slot = "15")]
		public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, [System.Runtime.InteropServices.Optional] int? id)
		{
			return default(Challenge);
		}

		[Token(Token = "0x6003AE5")]
		[Address(RVA = "0xE6B9B0", Offset = "0xE6A3B0", VA = "0x180E6B9B0")]
		public Challenge_Budget()
		{

		}
	}

	/// <summary>
	/// Runtime state of a budget challenge. Its values live in properties with private setters and
	/// in two private fields, so only this class can change them. Save and RestoreFromSave move
	/// that state through the base ChallengeSaveData type.
	/// </summary>
	[Token(Token = "0x2000CF2")]
	public class ChallengeInstance_Budget : Challenge
	{
		/// <summary>
		/// Held as a float array here but exposed through the AveragedStats property as
		/// IList&lt;float&gt;.
		/// </summary>
		[Token(Token = "0x40035F3")]
		[FieldOffset(Offset = "0xD0")]
		private float[] _averageStats;

		[Token(Token = "0x40035F4")]
		[FieldOffset(Offset = "0xD8")]
		private int _nextPaymentMonth;

		/// <summary>
		/// Typed as Challenge_Budget so the budget-specific definition fields can be read from the
		/// instance.
		/// </summary>
		[Token(Token = "0x17000899")]
		private Challenge_Budget DefinitionBudget
		{
			[Token(Token = "0x6003AE6")]
			[Address(RVA = "0x164E320", Offset = "0x164CD20", VA = "0x18164E320")]
			get
			{
				return default(Challenge_Budget);
			}
		}

		/// <summary>
		/// The private setter means outside code can read this value but only this class can assign
		/// it. The same holds for PotentialBudget, RunningCost, BudgetPercent and DaysTilPayment.
		/// </summary>
		[Token(Token = "0x1700089A")]
		public long LastBudget
		{
			[Token(Token = "0x6003AE7")]
			[Address(RVA = "0x8F2F10", Offset = "0x8F1910", VA = "0x1808F2F10")]
			get;

			[Token(Token = "0x6003AE8")]
			[Address(RVA = "0x164E390", Offset = "0x164CD90", VA = "0x18164E390")]
			private set;
		}

		[Token(Token = "0x1700089B")]
		public long PotentialBudget
		{
			[Token(Token = "0x6003AE9")]
			[Address(RVA = "0x9B3230", Offset = "0x9B1C30", VA = "0x1809B3230")]
			get;

			[Token(Token = "0x6003AEA")]
			[Address(RVA = "0x164E3A0", Offset = "0x164CDA0", VA = "0x18164E3A0")]
			private set;
		}

		/// <summary>
		/// No field of this name appears in ChallengeBudgetSaveData.
		/// </summary>
		[Token(Token = "0x1700089C")]
		public long RunningCost
		{
			[Token(Token = "0x6003AEB")]
			[Address(RVA = "0x8F2F20", Offset = "0x8F1920", VA = "0x1808F2F20")]
			get;

			[Token(Token = "0x6003AEC")]
			[Address(RVA = "0x164E3B0", Offset = "0x164CDB0", VA = "0x18164E3B0")]
			private set;
		}

		[Token(Token = "0x1700089D")]
		public float BudgetPercent
		{
			[Token(Token = "0x6003AED")]
			[Address(RVA = "0x7E3200", Offset = "0x7E1C00", VA = "0x1807E3200")]
			get;

			[Token(Token = "0x6003AEE")]
			[Address(RVA = "0x7E3210", Offset = "0x7E1C10", VA = "0x1807E3210")]
			private set;
		}

		/// <summary>
		/// Read-only and computed in its getter. It has no backing field and no save field.
		/// </summary>
		[Token(Token = "0x1700089E")]
		public int DurationInDays
		{
			[Token(Token = "0x6003AEF")]
			[Address(RVA = "0x164E3C0", Offset = "0x164CDC0", VA = "0x18164E3C0")]
			get
			{
				var a = default(int);
				return a;
			}
		}

		[Token(Token = "0x1700089F")]
		public float DaysTilPayment
		{
			[Token(Token = "0x6003AF0")]
			[Address(RVA = "0x10B24A0", Offset = "0x10B0EA0", VA = "0x1810B24A0")]
			get;

			[Token(Token = "0x6003AF1")]
			[Address(RVA = "0x164E400", Offset = "0x164CE00", VA = "0x18164E400")]
			private set;
		}

		/// <summary>
		/// Exposed through the interface type, so callers see a list of floats rather than the
		/// concrete float[] field.
		/// </summary>
		[Token(Token = "0x170008A0")]
		public IList<float> AveragedStats
		{
			[Token(Token = "0x6003AF2")]
			[Address(RVA = "0x8196C0", Offset = "0x8180C0", VA = "0x1808196C0")]
			get
			{
				return default(IList<float>);
			}
		}

		[Token(Token = "0x170008A1")]
		public int NextPaymentMonth
		{
			[Token(Token = "0x6003AF3")]
			[Address(RVA = "0x914930", Offset = "0x913330", VA = "0x180914930")]
			get
			{
				var a = default(int);
				return a;
			}
		}

		/// <summary>
		/// Read-only and computed in its getter. The status value comes from the EBudgetStatus
		/// enum.
		/// </summary>
		[Token(Token = "0x170008A2")]
		public EBudgetStatus BudgetStatus
		{
			[Token(Token = "0x6003AF4")]
			[Address(RVA = "0x164E410", Offset = "0x164CE10", VA = "0x18164E410")]
			get
			{
				var a = default(EBudgetStatus);
				return a;
			}
		}

		/// <summary>
		/// Override of the base teardown hook.
		/// </summary>
		[Token(Token = "0x6003AF6")]
		[Address(RVA = "0x164E580", Offset = "0x164CF80", VA = "0x18164E580", Slot = "5")]
		public override void Destroy()
		{

		}

		/// <summary>
		/// Private and paired with UnregisterEvents below. Keep the two in step when either
		/// changes.
		/// </summary>
		[Token(Token = "0x6003AF7")]
		[Address(RVA = "0x164E5A0", Offset = "0x164CFA0", VA = "0x18164E5A0")]
		private void RegisterEvents()
		{

		}

		[Token(Token = "0x6003AF8")]
		[Address(RVA = "0x164E970", Offset = "0x164D370", VA = "0x18164E970")]
		private void UnregisterEvents()
		{

		}

		/// <summary>
		/// Protected override called through the base Challenge class, paired with
		/// OnChallengeFinished below.
		/// </summary>
		[Token(Token = "0x6003AF9")]
		[Address(RVA = "0x164ED40", Offset = "0x164D740", VA = "0x18164ED40", Slot = "33")]
		protected override void OnChallengeStarted()
		{

		}

		[Token(Token = "0x6003AFA")]
		[Address(RVA = "0x164EDD0", Offset = "0x164D7D0", VA = "0x18164EDD0", Slot = "35")]
		protected override void OnChallengeFinished()
		{

		}

		[Token(Token = "0x6003AFB")]
		[Address(RVA = "0x164EDF0", Offset = "0x164D7F0", VA = "0x18164EDF0", Slot = "39")]
		public override string GetSummaryText()
		{
			return default(string);
		}

		[Token(Token = "0x6003AFC")]
		[Address(RVA = "0x164EE20", Offset = "0x164D820", VA = "0x18164EE20", Slot = "40")]
		public override AssetReferenceAtlasedSprite GetSummaryIcon()
		{
			return default(AssetReferenceAtlasedSprite);
		}

		/// <summary>
		/// Returns the base ChallengeSaveData type, the same type RestoreFromSave accepts.
		/// </summary>
		[Token(Token = "0x6003AFD")]
		[Address(RVA = "0x164EE50", Offset = "0x164D850", VA = "0x18164EE50", Slot = "41")]
		public override ChallengeSaveData Save()
		{
			return default(ChallengeSaveData);
		}

		/// <summary>
		/// Receives the base save type together with a ManagedEntityDictionary.
		/// </summary>
		[Token(Token = "0x6003AFE")]
		[Address(RVA = "0x164EF80", Offset = "0x164D980", VA = "0x18164EF80", Slot = "42")]
		public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities)
		{

		}

		/// <summary>
		/// Override taking a Unity.Entities Entity and answering with a bool.
		/// </summary>
		[Token(Token = "0x6003AFF")]
		[Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "44")]
		public override bool RelatesTo(Entity entity)
		{
			var a = default(bool);
			return a;
		}

		/// <summary>
		/// Protected per-update override. It receives the elapsed time as a float.
		/// </summary>
		[Token(Token = "0x6003B00")]
		[Address(RVA = "0x164F160", Offset = "0x164DB60", VA = "0x18164F160", Slot = "38")]
		protected override void UpdateChallenge(float timeDelta)
		{

		}

		/// <summary>
		/// Private handler with no parameters and no result, as are OnCalculateBudget and
		/// ShowAdvisorMessage.
		/// </summary>
		[Token(Token = "0x6003B01")]
		[Address(RVA = "0x164F570", Offset = "0x164DF70", VA = "0x18164F570")]
		private void OnNextDay()
		{

		}

		[Token(Token = "0x6003B02")]
		[Address(RVA = "0x164F5A0", Offset = "0x164DFA0", VA = "0x18164F5A0")]
		private void OnCalculateBudget()
		{

		}

		[Token(Token = "0x6003B03")]
		[Address(RVA = "0x164F6D0", Offset = "0x164E0D0", VA = "0x18164F6D0")]
		private void ShowAdvisorMessage()
		{

		}

		/// <summary>
		/// Public lookup that takes an int index and returns a Sprite.
		/// </summary>
		[Token(Token = "0x6003B04")]
		[Address(RVA = "0x164FAA0", Offset = "0x164E4A0", VA = "0x18164FAA0")]
		public Sprite GetStatIcon(int index)
		{
			return default(Sprite);
		}

		/// <summary>
		/// Private helper returning an int, the same type as the _nextPaymentMonth field.
		/// </summary>
		[Token(Token = "0x6003B05")]
		[Address(RVA = "0x164FB20", Offset = "0x164E520", VA = "0x18164FB20")]
		private int GetNextPaymentMonth()
		{
			var a = default(int);
			return a;
		}
	}

	/// <summary>
	/// Serializable IBudgetStat whose only setting is the EAttribute to read.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2000CF4")]
	public class BudgetStat_AverageAttribute : IBudgetStat
	{
		[Token(Token = "0x40035FA")]
		[FieldOffset(Offset = "0x10")]
		public EAttribute Attribute;

		[Token(Token = "0x6003B07")]
		[Address(RVA = "0xC8DF00", Offset = "0xC8C900", VA = "0x180C8DF00", Slot = "4")]
		public float Get()
		{
			var a = default(float);
			return a;
		}
	}

	/// <summary>
	/// Serializable IBudgetStat with no settings; Get alone produces its float.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2000CF5")]
	public class BudgetStat_AverageAssessmentScore : IBudgetStat
	{
		[Token(Token = "0x6003B09")]
		[Address(RVA = "0xC8DC00", Offset = "0xC8C600", VA = "0x180C8DC00", Slot = "4")]
		public float Get()
		{
			var a = default(float);
			return a;
		}
	}

	/// <summary>
	/// Serializable IBudgetStat with no settings, likewise answering through Get.
	/// </summary>
	[Serializable]
	[Token(Token = "0x2000CF6")]
	public class BudgetStat_StudentAttractiveness : IBudgetStat
	{
		[Token(Token = "0x6003B0B")]
		[Address(RVA = "0xC8E230", Offset = "0xC8CC30", VA = "0x180C8E230", Slot = "4")]
		public float Get()
		{
			var a = default(float);
			return a;
		}
	}

	/// <summary>
	/// Save payload for the event challenge. The room, the students and the campus event are all
	/// stored as int IDs.
	/// </summary>
	[Token(Token = "0x2000CF7")]
	public class ChallengeEventSaveData : ChallengeSaveData
	{
		[Token(Token = "0x40035FB")]
		[FieldOffset(Offset = "0x28")]
		public int Period;

		[Token(Token = "0x40035FC")]
		[FieldOffset(Offset = "0x2C")]
		public int RoomID;

		/// <summary>
		/// One int per student, so the array length equals the number of stored students.
		/// </summary>
		[Token(Token = "0x40035FD")]
		[FieldOffset(Offset = "0x30")]
		public int[] StudentIDs;

		[Token(Token = "0x40035FE")]
		[FieldOffset(Offset = "0x38")]
		public int CampusEventID;

		/// <summary>
		/// A float, so a fractional day count can be stored.
		/// </summary>
		[Token(Token = "0x40035FF")]
		[FieldOffset(Offset = "0x3C")]
		public float InitialDaysTilEvent;

		[Token(Token = "0x6003B0D")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public ChallengeEventSaveData()
		{

		}
	}

	/// <summary>
	/// Designer asset for an event challenge. Several visuals are held twice: once as a direct
	/// Sprite and once as an AssetReferenceAtlasedSprite loaded through Addressables.
	/// </summary>
	[Token(Token = "0x2000CF8")]
	public class Challenge_Event : ChallengeDefinition
	{
		[Token(Token = "0x4003600")]
		[FieldOffset(Offset = "0x100")]
		public LocalisedString LocSummary;

		[Token(Token = "0x4003601")]
		[FieldOffset(Offset = "0x110")]
		public Sprite IconSummary;

		[Token(Token = "0x4003602")]
		[FieldOffset(Offset = "0x118")]
		public AssetReferenceAtlasedSprite IconSummaryReference;

		[Token(Token = "0x4003603")]
		[FieldOffset(Offset = "0x120")]
		public Sprite IconOppositionTeam;

		[Token(Token = "0x4003604")]
		[FieldOffset(Offset = "0x128")]
		public AssetReferenceAtlasedSprite IconOppositionTeamReference;

		/// <summary>
		/// The Color type stores its colour as float channels.
		/// </summary>
		[Token(Token = "0x4003605")]
		[FieldOffset(Offset = "0x130")]
		public Color ColourOppositionTeam;

		/// <summary>
		/// The campus event is picked by int id, matching CampusEventID in ChallengeEventSaveData.
		/// </summary>
		[Token(Token = "0x4003606")]
		[FieldOffset(Offset = "0x140")]
		[SerializeField]
		public int CampusEvent;

		[Token(Token = "0x4003607")]
		[FieldOffset(Offset = "0x148")]
		public LocalisedString MatchStartText;

		/// <summary>
		/// Private but serialized, so it is set on the asset and read through
		/// RecommendedStudentLevel.
		/// </summary>
		[Token(Token = "0x4003608")]
		[FieldOffset(Offset = "0x158")]
		[SerializeField]
		private int _recommendedStudentLevel;

		/// <summary>
		/// Read-only public view of _recommendedStudentLevel.
		/// </summary>
		[Token(Token = "0x170008A3")]
		public int RecommendedStudentLevel
		{
			[Token(Token = "0x6003B0E")]
			[Address(RVA = "0xDAE470", Offset = "0xDACE70", VA = "0x180DAE470")]
			get
			{
				var a = default(int);
				return a;
			}
		}

		/// <summary>
		/// The same factory override as Challenge_Budget's, including the optional nullable id.
		/// </summary>
		[Token(Token = "0x6003B0F")]
		[Address(RVA = "0xE6BAD0", Offset = "0xE6A4D0", VA = "0x180E6BAD0", Slot = "15")]
		public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, [System.Runtime.InteropServices.Optional] int? id)
		{
			return default(Challenge);
		}

		/// <summary>
		/// Override of the definition's internal validation hook. It takes a withRuntimeLog switch
		/// and the asset being checked.
		/// </summary>
		[Token(Token = "0x6003B10")]
		[Address(RVA = "0xE6BBF0", Offset = "0xE6A5F0", VA = "0x180E6BBF0", Slot = "14")]
		public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
		{

		}

		[Token(Token = "0x6003B11")]
		[Address(RVA = "0xE6BCA0", Offset = "0xE6A6A0", VA = "0x180E6BCA0")]
		public Challenge_Event()
		{

		}
	}
}
