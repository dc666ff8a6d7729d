namespace JALTETOR
{
	/// <summary>
	/// The list of students.
	/// </summary>
	public class StudentListMenu : MenuBase
	{
	}
}
