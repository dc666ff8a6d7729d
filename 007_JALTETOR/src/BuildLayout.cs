namespace JALTETOR
{
	/// <summary>
	/// The layouts of the build menu.
	/// </summary>
	public static class BuildLayout
	{
		public enum ELayoutType
		{
			Rooms,
			Items,
			Landscape,
		}
	}
}
