namespace JALTETOR
{
	/// <summary>
	/// What is kept of an archived student: the satisfaction in each area when they left, the
	/// temperature then, what they do now and the main reason for their happiness.
	/// </summary>
	public class PastStudentData
	{
		public float AcademicSatisfaction;

		public float PsychologicalSatisfaction;

		public float HomeSatisfaction;

		public float PHSESatisfaction;

		public float SocialSatisfaction;

		public float CampusEnvironmentSatisfaction;

		public float ThermalComfortSatisfaction;

		public float CampusPrestigeSatisfaction;

		public float Temperature;

		public string CurrentRole;

		public string HappinessReason1;
	}
}
