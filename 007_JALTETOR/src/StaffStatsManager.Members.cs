using System;
using System.Threading;

namespace JALTETOR;

public partial class StaffStatsManager
{
	private static StaffStatsManager _instance;

	/// <summary>
	/// The game's stats manager, made on first use.
	/// </summary>
	public static StaffStatsManager instance => _instance ??= new StaffStatsManager();

	/// <summary>
	/// The energy and XP rates of teaching staff (doctors among them), from the level's campus config.
	/// </summary>
	public Rates Teacher
	{
		get
		{
			CampusConfig config = LevelManager.Instance.LevelConfig.CampusConfig;
			return new Rates(config.PatientTreatmentDoctorEnergyModifierDuringSession, config.TeacherEnergyModifierDuringClass, 1f);
		}
	}

	/// <summary>
	/// The energy and XP rates of students, from the level's campus config.
	/// </summary>
	public Rates Student
	{
		get
		{
			CampusConfig config = LevelManager.Instance.LevelConfig.CampusConfig;
			return new Rates(config.PatientTreatmentStudentEnergyModifierDuringSession, config.StudentEnergyModifierDuringClass, config.StudentXPMultiplierPatientTreatment);
		}
	}

	/// <summary>
	/// A scope holding the stats for the caller alone until it is disposed.
	/// </summary>
	public IDisposable copy => new Scope(this);

	public readonly struct Rates
	{
		public readonly float EnergyDepreciationModifierDuringSession;
		public readonly float EnergyDepreciationModifierDuringClass;
		public readonly float XPMultiplierPatientTreatment;

		public Rates(float duringSession, float duringClass, float xpMultiplierPatientTreatment)
		{
			EnergyDepreciationModifierDuringSession = duringSession;
			EnergyDepreciationModifierDuringClass = duringClass;
			XPMultiplierPatientTreatment = xpMultiplierPatientTreatment;
		}
	}

	private sealed class Scope : IDisposable
	{
		private readonly StaffStatsManager _owner;

		public Scope(StaffStatsManager owner)
		{
			_owner = owner;
			Monitor.Enter(_owner);
		}

		public void Dispose() => Monitor.Exit(_owner);
	}
}
