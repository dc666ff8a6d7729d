namespace JALTETOR
{
	/// <summary>
	/// A character's health and wellbeing state: the disease and symptom they have and the
	/// mindset they favour, as symptom IDs.
	/// </summary>
	public class BehaviourController
	{
		public HealthState HealthController = new HealthState();

		public WellbeingState WellbeingController = new WellbeingState();

		public class HealthState
		{
			public string ActiveDisease;

			public string ActiveSymptom;
		}

		public class WellbeingState
		{
			public string FavouriteMindsetID;
		}
	}
}
