namespace JALTETOR
{
	/// <summary>
	/// An entry held in an <see cref="ItemsList"/>; the inbox's lists hold its messages.
	/// </summary>
	public abstract class ItemInstance
	{
	}
}
