/*
 * Save record for a patient emergency: int arrays of patients grouped by outcome, timer state, and
 * counts for departed patients.
 */
#region Using Directives

using BELLENO.Core;

#endregion


namespace JALTETOR;


public class ChallengePatientEmergencySaveData : ChallengeSaveData
{
	public int NumPatients;

	public bool HasTimerStarted;

	public int[] Patients;

	public int[] PatientsCured;

	public int[] PatientsFailed;

	public int[] PatientsYetToArrive;

	public int DepartedNumPatients;

	public int DepartedNumPatientsCured;

	public int DepartedNumPatientsFailed;
}
