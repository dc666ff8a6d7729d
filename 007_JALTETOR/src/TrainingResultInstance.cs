namespace JALTETOR
{
	/// <summary>
	/// What a training session gives: the staff it is for and the qualification it teaches.
	/// </summary>
	public class TrainingResultInstance
	{
		public StaffDefinition _staffDefinition;

		public QualificationDefinition _qualificationDefinition;
	}
}
