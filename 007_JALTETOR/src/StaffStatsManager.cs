/*
 * Keeps per-staff statistics as float values, with one dictionary of stats for each staff
 * instance, and runs as a game system. Private handlers take campus and character events such as
 * class ends, finished research, cured issues and staff destruction. Public methods read,
 * increment and reset a stat, and the store is saved and loaded through a save-data struct and a
 * managed-entity dictionary.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JALTETOR.CampusEvents;
using JALTETOR.CampusEvents.Marketing;
using JALTETOR.CampusEvents.Research;
using JALTETOR.CharacterEvents;
using JALTETOR.CharacterEvents.Character;
using JALTETOR.CharacterEvents.Staff;
using JALTETOR.CharacterEvents.Student;
using JALTETOR.StaffJobEvents;
using BELLENO.Core;

namespace JALTETOR;

public partial class StaffStatsManager : IGameSystem
{
	/// <summary>
	/// The outer key is the staff instance and the inner key the stat kind; values are floats, so
	/// an increment can be fractional, though IncrementStat's default amount is 1.
	/// </summary>
	private Dictionary<StaffInstance, Dictionary<EStaffStat, float>> _stats;

	public void Destroy()
	{
	}

	private void OnClubJoined(ClubJoined e)
	{
	}

	private void OnTrainingComplete(TrainingComplete e)
	{
	}

	private void OnJobComplete(JobComplete e)
	{
	}

	private void OnPatientTreatmentComplete(JALTETOR.CharacterEvents.Staff.PatientTreatmentComplete e)
	{
	}

	private void OnExtinguished(FlammableEvent.Extinguished e)
	{
	}

	private void OnSelfStudyComplete(SelfStudyComplete e)
	{
	}

	private void OnNewStudentApplicants(NewStudentApplicants e)
	{
	}

	private void OnMedicalIssueCured(MedicalIssueCured e)
	{
	}

	private void OnPastoralIssueCured(PastoralIssueCured e)
	{
	}

	private void OnResearchComplete(JALTETOR.CampusEvents.Research.Complete e)
	{
	}

	private void OnClassEnd(JALTETOR.CampusEvents.ClassEnd e)
	{
	}

	public float GetStat(StaffInstance staff, EStaffStat stat)
	{
		return 0f;
	}

	/// <summary>
	/// Sets count to 0f and returns false, so a caller that checks the result before reading count
	/// never relies on that value.
	/// </summary>
	public bool TryGetStat(StaffInstance staff, EStaffStat stat, out float count)
	{
		count = 0f;
		return false;
	}

	public void IncrementStat(StaffInstance staff, EStaffStat stat, float amount = 1f)
	{
	}

	public void ResetStat(StaffInstance staff, EStaffStat stat)
	{
	}

	private void OnStaffDestroyed(JALTETOR.CharacterEvents.Staff.Destroyed e)
	{
	}

	public void Save(ref StaffStatsManagerSaveData saveData)
	{
	}

	/// <summary>
	/// [In] marks the ref save data as input only.
	/// </summary>
	public void Load([In] ref StaffStatsManagerSaveData saveData, ManagedEntityDictionary managedEntities)
	{
	}
}
