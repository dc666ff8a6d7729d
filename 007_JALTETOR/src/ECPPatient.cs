/*
 * Patient settings serialized on this proxy are copied into a new ECPatient component whenever an
 * entity is built from it. Add and AddType write the same six values, so a field added to one
 * initializer must also be added to the other.
 */
using BELLENO.Game;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ECPPatient : IComponentProxy
	{
		/// <summary>
		/// Exposes the serialized illness to callers; the illness is read here rather than stored
		/// in ECPatient.
		/// </summary>
		public IllnessDefinition Illness
        {
			get
            {
				return this._illness;
            }
        }

		public void Add(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECPatient
			{
				HappinessInitial = this._initialHappiness,
				HappinessDecrementPerSec = this._happinessDecrementPerSec,
				HealthInitial = this._initialHealth,
				HealthDecrementPerSec = this._healthDecrementPerSec,
				ProbabilityOfFailedPatientDeath = this._probabilityOfFailedPatientDeath,
				MoneyOnTreatmentComplete = this._moneyOnTreatmentComplete
			});
		}

		public void AddType(EntityBuilder builder)
		{
			builder.AddComponentData(new ECPatient
			{
				HappinessInitial = this._initialHappiness,
				HappinessDecrementPerSec = this._happinessDecrementPerSec,
				HealthInitial = this._initialHealth,
				HealthDecrementPerSec = this._healthDecrementPerSec,
				ProbabilityOfFailedPatientDeath = this._probabilityOfFailedPatientDeath,
				MoneyOnTreatmentComplete = this._moneyOnTreatmentComplete
			});
		}

		[SerializeField]
		private IllnessDefinition _illness;

		/// <summary>
		/// Starting values pair with per-second decrements: HappinessInitial goes with
		/// HappinessDecrementPerSec, and HealthInitial goes with HealthDecrementPerSec.
		/// </summary>
		[SerializeField]
		private float _initialHappiness;

		[SerializeField]
		private float _happinessDecrementPerSec;

		[SerializeField]
		private float _initialHealth;

		[SerializeField]
		private float _healthDecrementPerSec;

		[SerializeField]
		private float _probabilityOfFailedPatientDeath;

		/// <summary>
		/// An integer amount, unlike the float rates above, passed unchanged into
		/// MoneyOnTreatmentComplete.
		/// </summary>
		[SerializeField]
		private int _moneyOnTreatmentComplete;
	}
}
