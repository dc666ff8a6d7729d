namespace JALTETOR
{
	/// <summary>
	/// Knows the save the running game was loaded from or will be saved to.
	/// </summary>
	public class SaveGameManager
	{
		private SaveGameInfo _currentSaveInfo = new SaveGameInfo();

		public SaveGameInfo GetCurrentSaveInfo()
		{
			return _currentSaveInfo;
		}
	}
}
