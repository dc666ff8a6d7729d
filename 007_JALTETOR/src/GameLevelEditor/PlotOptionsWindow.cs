namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The level editor's window for entering a plot option, such as a plot's name.
	/// </summary>
	public class PlotOptionsWindow
	{
		public enum WindowStatus
		{
			Cancelled,
			EnterValue_OK
		}

		/// <summary>
		/// The text entered in the window.
		/// </summary>
		public static string InputText { get; set; } = string.Empty;
	}
}
