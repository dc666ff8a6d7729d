namespace JALTETOR
{
	/// <summary>
	/// The build menu's landscaping list.
	/// </summary>
	public class LandscapeMenu : MenuBase
	{
	}
}
