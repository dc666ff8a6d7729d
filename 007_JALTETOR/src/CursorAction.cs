namespace JALTETOR
{
	/// <summary>
	/// The actions the build cursor commits at a cell.
	/// </summary>
	public enum CursorAction
	{
		PACKAGE
	}
}
