namespace JALTETOR
{
	/// <summary>
	/// The campus overview.
	/// </summary>
	public class OverviewMenu : MenuBase
	{
	}
}
