using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Registry of the campus staff, the staff-selection mode of the job assignment screen and the
/// jobs the player has asked staff for.
/// </summary>
public class StaffManager
{
	private static readonly TraitStaffMatch _traitStaffMatch = new TraitStaffMatch();
	
	public static TraitStaffMatch GetTraitStaffMatch() => _traitStaffMatch;
	
	public static StaffManager Instance { get; set; }

	public static bool Exists => Instance != null;

	private readonly List<StaffInstance> _staffInstances = new List<StaffInstance>();

	private static readonly HashSet<StaffJobInstance> _requestedJobs = new HashSet<StaffJobInstance>();

	private EStaffType? _selectionMode;

	public List<StaffInstance> StaffInstances => _staffInstances;

	/// <summary> The staff of each type, in the order they were registered. </summary>
	public StaffList AllTeachingStaff => StaffOfType(EStaffType.Teacher);

	public StaffList AllGeneralStaff => StaffOfType(EStaffType.Assistant);

	public StaffList AllCleaningStaff => StaffOfType(EStaffType.Janitor);

	private readonly Dictionary<CharacterInstance, List<CharacterModuleMod>> _characterModuleMods = new Dictionary<CharacterInstance, List<CharacterModuleMod>>();

	/// <summary> The character mods applied to the character, in the order they were applied. </summary>
	public List<CharacterModuleMod> GetEnabledCharacterModuleModsForStaff(CharacterInstance character)
	{
		return character != null && _characterModuleMods.TryGetValue(character, out var mods) ? mods : new List<CharacterModuleMod>();
	}

	/// <summary> Applies the mod to the character; onApplied runs once it is. </summary>
	public void ApplyCharacterModuleMod(CharacterModuleMod mod, CharacterInstance character, System.Action onApplied)
	{
		if (mod == null || character == null)
			return;
		if (!_characterModuleMods.TryGetValue(character, out var mods))
			_characterModuleMods[character] = mods = new List<CharacterModuleMod>();
		mods.Add(mod);
		onApplied?.Invoke();
	}

	/// <summary> Takes the mod off the character; onRemoved runs once it is. </summary>
	public void RemoveCharacterModuleMod(CharacterModuleMod mod, CharacterInstance character, System.Action onRemoved)
	{
		if (character != null && _characterModuleMods.TryGetValue(character, out var mods) && mods.Remove(mod))
			onRemoved?.Invoke();
	}

	private StaffList StaffOfType(EStaffType staffType)
	{
		StaffList staff = new StaffList();
		staff.AddRange(_staffInstances.FindAll(s => s.StaffType == staffType));
		return staff;
	}

	/// <summary>
	/// The registered staff member of the given character name, or null.
	/// </summary>
	public CharacterInstance GetExistingStaffInstance(string name)
	{
		return _staffInstances.Find(s => s.Definition != null && s.Definition.name == name);
	}

	public bool InMode_StaffSelection(EStaffType staffType)
	{
		return _selectionMode == staffType;
	}

	public void EnterMode_StaffSelection(EStaffType staffType)
	{
		_selectionMode = staffType;
	}

	public void ExitMode_StaffSelect()
	{
		_selectionMode = null;
	}

	/// <summary>
	/// Whether the player asked for staff on this job (nothing records a request yet); with
	/// doNotCheckJobEquality any request on a job of the same definition counts.
	/// </summary>
	public static bool IsJobStaffRequested(StaffJobInstance job, bool doNotCheckJobEquality)
	{
		if (_requestedJobs.Contains(job))
		{
			return true;
		}
		if (doNotCheckJobEquality)
		{
			foreach (StaffJobInstance requested in _requestedJobs)
			{
				if (requested.Definition == job.Definition)
				{
					return true;
				}
			}
		}
		return false;
	}

	public static void ClearJobStaffRequest(StaffJobInstance job)
	{
		_requestedJobs.Remove(job);
	}

	/// <summary>
	/// Whether a job on a body takes any staff the player sent rather than one job instance; no
	/// definition is marked so yet.
	/// </summary>
	public static bool IsStaffRequiredForCorpseJob(StaffJobDefinition definition)
	{
		return false;
	}
}
