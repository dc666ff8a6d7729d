namespace JALTETOR
{
	/// <summary>
	/// The kinds of item a character or the player can carry.
	/// </summary>
	public enum ItemCategory
	{
		Broom
	}
}
