namespace JALTETOR
{
	/// <summary>
	/// An inbox panel that shows one message; the inbox queue knows which one is open.
	/// </summary>
	public interface IInboxMessageUI
	{
	}
}
