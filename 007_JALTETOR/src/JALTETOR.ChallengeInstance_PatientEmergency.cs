/*
 * Models a challenge over a group of VisitorInstance patients, sorting them into hash sets and
 * keeping separate int tallies plus a timer flag. Private handlers take character arrival,
 * departure, visitor destruction and patient treatment-complete events, and a private
 * RegisterEvents and UnregisterEvents pair sits beside them. For saving, the static SavePatients
 * turns a set into an int array, and LoadPatients fills a set back from such an array using a
 * ManagedEntityDictionary. Progress, scoring and completion are reported through Challenge
 * overrides such as OnProgress, CalculateChallengeScore and CheckForObjectiveCompletion.
 */
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2000D19")]
public class ChallengeInstance_PatientEmergency : Challenge
{
	/// <summary>
	/// Entity is a struct from Unity.Entities, so before assignment this field holds the default
	/// Entity value rather than null; RelatesTo takes an argument of the same type.
	/// </summary>
	[Token(Token = "0x400368D")]
	[FieldOffset(Offset = "0xD0")]
	private Entity _cluster;

	/// <summary>
	/// A plain int kept apart from the sets, so it does not follow any set's Count on its own.
	/// </summary>
	[Token(Token = "0x400368E")]
	[FieldOffset(Offset = "0xD8")]
	private int _numPatients;

	/// <summary>
	/// HashSet ignores a second Add of the same VisitorInstance, so a visitor counts at most once
	/// in each set, though one visitor can sit in several of these sets at once.
	/// </summary>
	[Token(Token = "0x400368F")]
	[FieldOffset(Offset = "0xE0")]
	private HashSet<VisitorInstance> _patients;

	[Token(Token = "0x4003690")]
	[FieldOffset(Offset = "0xE8")]
	private HashSet<VisitorInstance> _patientsCured;

	[Token(Token = "0x4003691")]
	[FieldOffset(Offset = "0xF0")]
	private HashSet<VisitorInstance> _patientsFailed;

	[Token(Token = "0x4003692")]
	[FieldOffset(Offset = "0xF8")]
	private HashSet<VisitorInstance> _patientsYetToArrive;

	/// <summary>
	/// Unlike the sets, a List keeps insertion order and accepts the same patient twice;
	/// AddPatientPendingSirenInit takes a single patient while UpdatePatientsPendingSirenInit takes
	/// none, so anything passed between the two has to be held in instance state.
	/// </summary>
	[Token(Token = "0x4003693")]
	[FieldOffset(Offset = "0x100")]
	private List<VisitorInstance> _patientsPendingSirenInit;

	/// <summary>
	/// Three int tallies separate from the sets; removing a visitor from a set leaves these numbers
	/// unchanged unless code updates them as well.
	/// </summary>
	[Token(Token = "0x4003694")]
	[FieldOffset(Offset = "0x108")]
	private int _departedNumPatients;

	[Token(Token = "0x4003695")]
	[FieldOffset(Offset = "0x10C")]
	private int _departedNumPatientsCured;

	[Token(Token = "0x4003696")]
	[FieldOffset(Offset = "0x110")]
	private int _departedNumPatientsFailed;

	/// <summary>
	/// A bool field defaults to false, so a new instance starts with this flag cleared.
	/// </summary>
	[Token(Token = "0x4003697")]
	[FieldOffset(Offset = "0x114")]
	private bool _hasTimerStarted;

	/// <summary>
	/// Typed as Challenge_PatientEmergency, so callers read the specific definition without
	/// casting.
	/// </summary>
	[Token(Token = "0x170008B7")]
	public Challenge_PatientEmergency DefinitionPatientEmergency
	{
		[Token(Token = "0x6003BAB")]
		[Address(RVA = "0x165C200", Offset = "0x165AC00", VA = "0x18165C200")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008B8")]
	public int NumCured
	{
		[Token(Token = "0x6003BAC")]
		[Address(RVA = "0x165C270", Offset = "0x165AC70", VA = "0x18165C270")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008B9")]
	public int NumFailed
	{
		[Token(Token = "0x6003BAD")]
		[Address(RVA = "0x165C2C0", Offset = "0x165ACC0", VA = "0x18165C2C0")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008BA")]
	public int NumTotalPatients
	{
		[Token(Token = "0x6003BAE")]
		[Address(RVA = "0x914930", Offset = "0x913330", VA = "0x180914930")]
		get
		{
			return default;
		}
	}

	/// <summary>
	/// Private, so only members of this class can read this float; the public progress hook is the
	/// OnProgress override.
	/// </summary>
	[Token(Token = "0x170008BB")]
	private float OverallProgress
	{
		[Token(Token = "0x6003BAF")]
		[Address(RVA = "0x165C310", Offset = "0x165AD10", VA = "0x18165C310")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008BC")]
	public int MinTarget
	{
		[Token(Token = "0x6003BB0")]
		[Address(RVA = "0x165C3B0", Offset = "0x165ADB0", VA = "0x18165C3B0")]
		get
		{
			return default;
		}
	}

	/// <summary>
	/// Protected override, so the base Challenge and its subclasses get this class's answer instead
	/// of the base one.
	/// </summary>
	[Token(Token = "0x170008BD")]
	protected override bool AllowInvalidScoreRewards
	{
		[Token(Token = "0x6003BB1")]
		[Address(RVA = "0x7E2F20", Offset = "0x7E1920", VA = "0x1807E2F20", Slot = "31")]
		get
		{
			return default;
		}
	}

	[Token(Token = "0x170008BE")]
	private float PassRatePercent
	{
		[Token(Token = "0x6003BB2")]
		[Address(RVA = "0x165C450", Offset = "0x165AE50", VA = "0x18165C450")]
		get
		{
			return default;
		}
	}

	/// <summary>
	/// Override of the base start hook; because RegisterEvents is private, it can run only from
	/// members of this class such as this one.
	/// </summary>
	[Token(Token = "0x6003BB4")]
	[Address(RVA = "0x165CA80", Offset = "0x165B480", VA = "0x18165CA80", Slot = "33")]
	protected override void OnChallengeStarted()
	{
	}

	[Token(Token = "0x6003BB5")]
	[Address(RVA = "0x165CB90", Offset = "0x165B590", VA = "0x18165CB90")]
	private void RegisterEvents()
	{
	}

	[Token(Token = "0x6003BB6")]
	[Address(RVA = "0x165D100", Offset = "0x165BB00", VA = "0x18165D100")]
	private void UnregisterEvents()
	{
	}

	[Token(Token = "0x6003BB7")]
	[Address(RVA = "0x165D750", Offset = "0x165C150", VA = "0x18165D750", Slot = "36")]
	protected override bool AllowTimerUpdates()
	{
		return default;
	}

	[Token(Token = "0x6003BB8")]
	[Address(RVA = "0x165D7B0", Offset = "0x165C1B0", VA = "0x18165D7B0", Slot = "37")]
	public override void Update(float timeDelta)
	{
	}

	[Token(Token = "0x6003BB9")]
	[Address(RVA = "0x165D7D0", Offset = "0x165C1D0", VA = "0x18165D7D0", Slot = "39")]
	public override string GetSummaryText()
	{
		return default;
	}

	[Token(Token = "0x6003BBA")]
	[Address(RVA = "0x165D960", Offset = "0x165C360", VA = "0x18165D960", Slot = "40")]
	public override AssetReferenceAtlasedSprite GetSummaryIcon()
	{
		return default;
	}

	/// <summary>
	/// Returns the base ChallengeSaveData type, so the record may be any subclass of it; the
	/// VisitorInstance sets pair with SavePatients, which yields int arrays.
	/// </summary>
	[Token(Token = "0x6003BBB")]
	[Address(RVA = "0x165D990", Offset = "0x165C390", VA = "0x18165D990", Slot = "41")]
	public override ChallengeSaveData Save()
	{
		return default;
	}

	/// <summary>
	/// Receives a ManagedEntityDictionary with the record, the same type LoadPatients takes when
	/// turning stored int arrays back into VisitorInstance sets.
	/// </summary>
	[Token(Token = "0x6003BBC")]
	[Address(RVA = "0x165DAA0", Offset = "0x165C4A0", VA = "0x18165DAA0", Slot = "42")]
	public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities)
	{
	}

	[Token(Token = "0x6003BBD")]
	[Address(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "44")]
	public override bool RelatesTo(Entity entity)
	{
		return default;
	}

	/// <summary>
	/// Static, so it touches no instance field; as an out parameter, saveDataPatients is assigned
	/// on every return, and any value the caller held in it is discarded.
	/// </summary>
	[Token(Token = "0x6003BBE")]
	[Address(RVA = "0x165DEE0", Offset = "0x165C8E0", VA = "0x18165DEE0")]
	private static void SavePatients(out int[] saveDataPatients, HashSet<VisitorInstance> patients)
	{
		saveDataPatients = default;
	}

	/// <summary>
	/// The caller must assign the ref array before the call, and the method may replace the array
	/// the caller's variable refers to; because the target set is an argument, one helper can serve
	/// every patient set.
	/// </summary>
	[Token(Token = "0x6003BBF")]
	[Address(RVA = "0x165E0D0", Offset = "0x165CAD0", VA = "0x18165E0D0")]
	private static void LoadPatients(ManagedEntityDictionary managedEntities, ref int[] saveDataPatients, HashSet<VisitorInstance> patients)
	{
	}

	[Token(Token = "0x6003BC0")]
	[Address(RVA = "0x165E210", Offset = "0x165CC10", VA = "0x18165E210", Slot = "5")]
	public override void Destroy()
	{
	}

	[Token(Token = "0x6003BC1")]
	[Address(RVA = "0x165E310", Offset = "0x165CD10", VA = "0x18165E310", Slot = "34")]
	public override void OnPostLoad()
	{
	}

	[Token(Token = "0x6003BC2")]
	[Address(RVA = "0x165E6B0", Offset = "0x165D0B0", VA = "0x18165E6B0")]
	private void StartArrivals()
	{
	}

	/// <summary>
	/// Each handler takes its own event type from CharacterEvents.Character,
	/// CharacterEvents.Visitor or CharacterEvents.Patient, while RemoveVisitor takes a plain
	/// VisitorInstance.
	/// </summary>
	[Token(Token = "0x6003BC3")]
	[Address(RVA = "0x165EC60", Offset = "0x165D660", VA = "0x18165EC60")]
	private void OnArrived(CharacterEvents.Character.Arrived e)
	{
	}

	[Token(Token = "0x6003BC4")]
	[Address(RVA = "0x165F390", Offset = "0x165DD90", VA = "0x18165F390")]
	private void OnDeparted(CharacterEvents.Character.Departed e)
	{
	}

	[Token(Token = "0x6003BC5")]
	[Address(RVA = "0x165F410", Offset = "0x165DE10", VA = "0x18165F410")]
	private void OnVisitorDestroyed(CharacterEvents.Visitor.Destroyed e)
	{
	}

	[Token(Token = "0x6003BC6")]
	[Address(RVA = "0x165F430", Offset = "0x165DE30", VA = "0x18165F430")]
	private void RemoveVisitor(VisitorInstance visitor)
	{
	}

	[Token(Token = "0x6003BC7")]
	[Address(RVA = "0x165F660", Offset = "0x165E060", VA = "0x18165F660")]
	private void AddPatientPendingSirenInit(VisitorInstance patient)
	{
	}

	[Token(Token = "0x6003BC8")]
	[Address(RVA = "0x165F710", Offset = "0x165E110", VA = "0x18165F710")]
	private void UpdatePatientsPendingSirenInit()
	{
	}

	/// <summary>
	/// Unlike the other handlers, it takes no event argument.
	/// </summary>
	[Token(Token = "0x6003BC9")]
	[Address(RVA = "0x16516A0", Offset = "0x16500A0", VA = "0x1816516A0")]
	private void OnNextDay()
	{
	}

	[Token(Token = "0x6003BCA")]
	[Address(RVA = "0x165F930", Offset = "0x165E330", VA = "0x18165F930")]
	private void OnPatientTreatmentComplete(CharacterEvents.Patient.TreatmentComplete e)
	{
	}

	[Token(Token = "0x6003BCB")]
	[Address(RVA = "0x1660570", Offset = "0x165EF70", VA = "0x181660570", Slot = "23")]
	public override void OnProgress()
	{
	}

	/// <summary>
	/// Returns an int, the same type used by the three departed tallies and by MinTarget.
	/// </summary>
	[Token(Token = "0x6003BCC")]
	[Address(RVA = "0x1660800", Offset = "0x165F200", VA = "0x181660800", Slot = "32")]
	public override int CalculateChallengeScore()
	{
		return default;
	}

	[Token(Token = "0x6003BCD")]
	[Address(RVA = "0x1660E30", Offset = "0x165F830", VA = "0x181660E30", Slot = "28")]
	public override void OnUISelect()
	{
	}

	/// <summary>
	/// Protected override taking an ObjectiveCompletion value, while CheckForObjectiveCompletion
	/// beside it returns a plain bool.
	/// </summary>
	[Token(Token = "0x6003BCE")]
	[Address(RVA = "0x1660ED0", Offset = "0x165F8D0", VA = "0x181660ED0", Slot = "24")]
	protected override void Complete(ObjectiveCompletion completionType)
	{
	}

	[Token(Token = "0x6003BCF")]
	[Address(RVA = "0x1661100", Offset = "0x165FB00", VA = "0x181661100", Slot = "25")]
	protected override bool CheckForObjectiveCompletion()
	{
		return default;
	}
}
