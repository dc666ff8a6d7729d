namespace JALTETOR
{
	// The map of a career: made by the career mode that shows it.
	public partial class MetagameMap
	{
		public GameModeCareer GameModeCareer { get; }

		public MetagameMap(GameModeCareer gameModeCareer)
		{
			GameModeCareer = gameModeCareer;
		}
	}
}
