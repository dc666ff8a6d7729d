namespace JALTETOR
{
	/// <summary>
	/// The kind of thing an unlock popup announces.
	/// </summary>
	public enum UnlockableType
	{
		None,
		CampusEvent
	}
}
