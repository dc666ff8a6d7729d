namespace JALTETOR
{
	/// <summary>
	/// A training academy of the campus, known by its id.
	/// </summary>
	public class TrainingAcademyData
	{
		public int Id;
	}
}
