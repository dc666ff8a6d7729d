/*
 * ECS component holding a patient's illness ID, treatment outcome and completion flags, dying,
 * leaving, rage-quit and sent-home states, happiness and health each as current, initial and
 * per-second decrement values with a warning-shown flag, and money paid on completion.
 */
using Unity.Entities;

namespace JALTETOR
{
	public struct ECPatient : IComponentData
	{
		public int IllnessDefinitionID;

		public ETreatmentOutcome TreatmentOutcome;

		public bool TreatmentPointsEnabled;

		public bool IsTreatmentComplete;

		public bool IsTreatmentCompletePending;

		public bool IsDying;

		public bool IsLeaving;

		public bool IsRageQuitting;

		public bool IsSentHome;

		public bool IsMissingTreatmentRoom;

		public float ProbabilityOfFailedPatientDeath;

		public float Happiness;

		public float HappinessInitial;

		public float HappinessDecrementPerSec;

		public bool HappinessHasShownLowStatusWarning;

		public float Health;

		public float HealthInitial;

		public float HealthDecrementPerSec;

		public bool HealthHasShownLowStatusWarning;

		public int MoneyOnTreatmentComplete;
	}
}
