namespace JALTETOR
{
	/// <summary>
	/// A student's definition as it stands in a running game: the definition the student was made
	/// from and the name shown for the student.
	/// </summary>
	public class StudentRuntimeDefinition
	{
		public StudentDefinition OriginalData;

		public string Name;
	}
}
