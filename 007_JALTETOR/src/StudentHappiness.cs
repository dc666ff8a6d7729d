namespace JALTETOR
{
	/// <summary>
	/// A student's satisfaction in each of the eight areas the inspector shows.
	/// </summary>
	public class StudentHappiness
	{
		public class Satisfaction
		{
			public float value;
		}

		public Satisfaction academicSatisfaction = new Satisfaction();

		public Satisfaction psychologicalSatisfaction = new Satisfaction();

		public Satisfaction homeSatisfaction = new Satisfaction();

		public Satisfaction PHSESatisfaction = new Satisfaction();

		public Satisfaction socialSatisfaction = new Satisfaction();

		public Satisfaction environmentSatisfaction = new Satisfaction();

		public Satisfaction thermalComfortSatisfaction = new Satisfaction();

		public Satisfaction campusPrestigeSatisfaction = new Satisfaction();
	}
}
