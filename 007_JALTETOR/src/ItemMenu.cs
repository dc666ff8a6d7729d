namespace JALTETOR
{
	/// <summary>
	/// The build menu's items list.
	/// </summary>
	public class ItemMenu : MenuBase
	{
	}
}
