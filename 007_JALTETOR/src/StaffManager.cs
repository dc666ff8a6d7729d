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
