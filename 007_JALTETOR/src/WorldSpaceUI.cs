namespace JALTETOR
{
	/// <summary>
	/// The player's UI in the world: the character it is focused on, if any.
	/// </summary>
	public class WorldSpaceUI
	{
		public CenterCharacter FocusedCharacter { get; set; }
	}
}
