namespace JALTETOR
{
	/// <summary>
	/// An archived student's record from their past school, as the student inspector shows it: the
	/// year it was made, the deadline grade, two wellbeing reasons and the traits.
	/// </summary>
	public class PastSchoolData
	{
		public uint ProductionYear;

		public float DeadlineGrade;

		public string WellbeingReason1;

		public string WellbeingReason2;

		public System.Collections.Generic.List<Trait> Traits = new System.Collections.Generic.List<Trait>();
	}
}
