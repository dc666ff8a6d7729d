namespace JALTETOR
{
	/// <summary>
	/// Runs a preview of the game; its settings are null when no preview is running.
	/// </summary>
	public class PreviewRunner : SingletonMonoBehaviour<PreviewRunner>
	{
		public GameSettings Settings { get; set; }
	}
}
