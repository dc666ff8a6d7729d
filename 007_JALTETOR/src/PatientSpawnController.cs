/*
 * Keeps per-course patient spawn state: a config, a patient manager, a course type, the next
 * arrival time and a weighted spawn list. As written, OnUpdate and Destroy do nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	public class PatientSpawnController
	{
		private readonly MedicalCoursePatientsConfig _config;

		private readonly PatientManager _patientManager;

		private ECourseType _courseType;

		private float _nextPatientArrivalTime;

		private List<WeightedPatientSpawnItem> _weightedPatients;

		public void Destroy()
		{
		}

		public void OnUpdate()
		{
		}

		/// <summary>
		/// Returns false and a default item, so callers should test the result before using
		/// weightedItem.
		/// </summary>
		private bool ChooseNextPatient(out WeightedPatientSpawnItem weightedItem)
		{
			weightedItem = default(WeightedPatientSpawnItem);
			bool result = default(bool);
			return result;
		}

		private void SpawnRandomPatient()
		{
		}

		private float GetNextSpawnInterval()
		{
			float result = default(float);
			return result;
		}

		public float GetSpawnRateMultiplier(int numStudentsOnCourse)
		{
			float result = default(float);
			return result;
		}
	}
}
