namespace JALTETOR
{
	/// <summary>
	/// An item a career goal gives as a reward.
	/// </summary>
	public abstract partial class Item
	{
	}
}
