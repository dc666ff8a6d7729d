namespace JALTETOR
{
	/// <summary>
	/// What a save records about its game: the production year it was made in.
	/// </summary>
	public class SaveGameInfo
	{
		public uint ProductionYear;
	}
}
