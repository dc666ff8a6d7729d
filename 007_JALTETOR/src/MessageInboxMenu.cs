namespace JALTETOR
{
	/// <summary>
	/// A menu that shows one inbox message; the inbox ignores close requests from elements it owns.
	/// </summary>
	public class MessageInboxMenu : MenuBase
	{
	}
}
