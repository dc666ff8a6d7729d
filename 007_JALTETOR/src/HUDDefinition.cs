namespace JALTETOR
{
	/// <summary>
	/// Which HUD is shown, by its tag; an empty definition shows none.
	/// </summary>
	public class HUDDefinition
	{
		public string Tag;
	}
}
