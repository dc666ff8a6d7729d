namespace JALTETOR
{
	/// <summary>
	/// The menu for hiring staff.
	/// </summary>
	public class HireMenu : MenuBase
	{
	}
}
