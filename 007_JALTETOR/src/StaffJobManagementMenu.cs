namespace JALTETOR
{
	/// <summary>
	/// The menu that assigns staff to jobs.
	/// </summary>
	public class StaffJobManagementMenu : MenuBase
	{
	}
}
