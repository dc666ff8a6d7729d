namespace JALTETOR
{
	/// <summary>
	/// The list of staff.
	/// </summary>
	public class StaffListMenu : MenuBase
	{
	}
}
