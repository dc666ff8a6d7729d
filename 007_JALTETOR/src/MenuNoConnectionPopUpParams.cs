namespace JALTETOR
{
	/// <summary>
	/// Parameters the no-connection pop-up is opened with.
	/// </summary>
	public class MenuNoConnectionPopUpParams
	{
	}
}
