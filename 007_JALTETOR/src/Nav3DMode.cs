namespace JALTETOR
{
	/// <summary>
	/// How the player moves about: through the 2D menus only, or in the world.
	/// </summary>
	public enum Nav3DMode
	{
		Disabled,
		WorldMode
	}
}
