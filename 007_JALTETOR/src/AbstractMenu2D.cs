namespace JALTETOR
{
	/// <summary>
	/// The 2D menus the HUD opens.
	/// </summary>
	public abstract class AbstractMenu2D
	{
		public enum MenuType
		{
			Personnel,
			Campus,
			Landscape,
		}
	}
}
